using System;

namespace WelsaDex.PowerShellCore
{
    public abstract class EntityDTO
    {
        #region Properties
        /// <summary>
        /// Unique identifier of the entity.
        /// </summary>
        public abstract Guid Id { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Builds the service object that carries this DTO's values.
        /// </summary>
        public abstract object CreateInternalObject();

        /// <summary>
        /// Hook called after an entity is created; it does nothing unless overridden.
        /// </summary>
        public virtual void AfterCreate(object entity)
        {
        }

        /// <summary>
        /// Returns the entity unchanged unless a subclass returns a different object.
        /// </summary>
        public virtual object AfterCreateInternalObject(object entity)
        {
            return entity;
        }
        #endregion
    }
}
