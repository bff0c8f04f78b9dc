/*
 * Builds one MSPC property in memory from a type tag, a name and a value, then writes it to the
 * pipeline. InternalProcess never calls ExecuteRequest. The private GetType maps each tag to the
 * exact runtime type the value must already have, and the switch in InternalProcess maps the same
 * tag to a concrete property class with a matching cast. Those two switches must list the same
 * tags with matching types. Every property built here is marked Custom, InputTask and required.
 */
using System;
using System.ComponentModel;
using ManagementProxy.ManagementService;
using System.Management.Automation;
using WelsaDex.Powershell.Cmdlets;
using WelsaDex.Api;


namespace WelsaDex.Powershell.Mspc
{
    [Cmdlet(VerbsCommon.New, "BT_PropertyBase")]
    [Description("Represents an MSPC property used in input tasks.")]
    public class NewBTPropertyBase : BTBaseCmdLet
    {
        #region Cmdlet Parameters

        /// <summary>
        /// The ticket is made optional, and InternalProcess never reads it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "WelsaDex ticket.")]
        public override Ticket Ticket { get; set; }

        [Parameter(Mandatory = true, HelpMessage = "The type of the property.")]
        public PropertyType Type { get; set; }

        [Parameter(Mandatory = true, HelpMessage = "The name of the property.")]
        public string Name { get; set; }

        /// <summary>
        /// The runtime type of this value must equal the type mapped from Type. For example, the
        /// PowerShell literal 5 is an Int32 and fails an Integer property, which needs a long such
        /// as [long]5, whereas 1.5 is already a double and passes for Decimal.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The value of the property.")]
        public object Value { get; set; }

        /// <summary>
        /// This parameter is nullable, and the first assertion requires it only when Type is
        /// String.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Property business type for string values.")]
        public PropertyBusinessType? PropertyBusinessType { get; set; }

        #endregion

        #region Override Methods
        protected override void InternalProcess()
        {
            // The condition holds for any non-String type, or for a String type when
            // PropertyBusinessType was supplied. The String case relies on it when it reads
            // PropertyBusinessType.Value.
            Errors.Assert(Api.PropertyType.String != Type || PropertyBusinessType != null, "The -PropertyBusinessType parameter must be set for MSPC properties of type string.");
            // This is an exact type comparison, with no subclass or numeric conversion accepted,
            // so the unboxing casts in the switch below receive the boxed type they expect.
            Errors.Assert(this.Value.GetType() == this.GetType(this.Type), "The excepted type is {0} while the type of the value is {1}", this.Type, this.Value.GetType());
            PropertyBase property;
            switch (this.Type)
            {
                case Api.PropertyType.String:
                    property = new PropertyString() { Value = this.Value as string, BusinessType = this.PropertyBusinessType.Value };
                    break;

                case Api.PropertyType.Integer:
                    // Unboxing to long succeeds only for a boxed long, which the type assertion
                    // has already checked.
                    property = new PropertyLong() { Value = (long)this.Value };
                    break;

                case Api.PropertyType.Boolean:
                    property = new PropertyBool() { Value = (bool)this.Value };
                    break;

                case Api.PropertyType.DateTime:
                    property = new PropertyDateTime() { Value = (DateTime)this.Value };
                    break;

                case Api.PropertyType.Decimal:
                    property = new PropertyDouble() { Value = (double)this.Value };
                    break;

                // This branch handles tags outside the five known types, and it returns without
                // writing any output.
                default:
                    Errors.Assert(false, "The type {0} cannot be handled.", this.Type);
                    return;
            }

            property.Name = this.Name;
            // These values are fixed for every property, whatever the type or value.
            property.Class = PropertyClass.Custom;
            property.Direction = PropertyDirection.InputTask;
            property.IsRequired = true;
            WriteObject(property);
        }
        #endregion Override Methods

        #region Private Methods
        /// <summary>
        /// The mapping here mirrors the cases of the construction switch. For an unknown tag it
        /// returns null after asserting, so the type comparison in InternalProcess cannot match.
        /// </summary>
        private Type GetType(Api.PropertyType type)
        {
            switch (type)
            {
                case Api.PropertyType.String:
                    return typeof(string);

                case Api.PropertyType.Integer:
                    return typeof(long);

                case Api.PropertyType.Boolean:
                    return typeof(bool);

                case Api.PropertyType.DateTime:
                    return typeof(DateTime);

                case Api.PropertyType.Decimal:
                    return typeof(double);

                default:
                    Errors.Assert(false);
                    return null;
            }
        }
        #endregion Private Methods
    }
}
