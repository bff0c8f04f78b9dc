namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// A many-to-many link through an association entity, for ProcessFilterParameterForJoin:
    /// AssociationEntity.EntityAssociationKey = entity.EntityKey and
    /// AssociationEntity.OtherEntityAssociationKey = otherEntity.OtherEntityKey.
    /// </summary>
    public class EntityAssociationObject
    {
        public string AssociationEntity { get; set; }
        public string EntityAssociationKey { get; set; }
        public string EntityKey { get; set; }
        public string OtherEntityAssociationKey { get; set; }
        public string OtherEntityKey { get; set; }
    }
}
