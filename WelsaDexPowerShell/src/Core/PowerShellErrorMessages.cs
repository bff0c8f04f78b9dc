/*
 * Turns a processing error from either service proxy into one text block for an exception message.
 * Both proxy overloads unpack the error and call the general overload. That overload picks a fixed
 * explanation for known error codes, appends the server message, and lists the property and value
 * details the service reported.
 */
using System;
using System.Globalization;
using System.Text;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Core
{
    public static class PowerShellErrorMessages
    {
        public static string GetErrorMessage(ManagementProxy.ManagementService.ProcessingError processingError)
        {
            return GetErrorMessage(processingError.ErrorCode, processingError.Message, processingError.Property, processingError.Value, processingError.AdditionalProperties, processingError.AdditionalValues);
        }

        public static string GetErrorMessage(MigrationProxy.WebApi.ProcessingError processingError)
        {
            // The two proxies' ErrorCode enums have the same members in the same order.
            return GetErrorMessage((ErrorCode)processingError.ErrorCode, processingError.Message, processingError.Property, processingError.Value, processingError.AdditionalProperties, processingError.AdditionalValues);
        }

        public static string GetErrorMessage(ErrorCode errorCode, string message, string property, object value, string[] additionalProperties, object[] additionalValues)
        {
            string additionalErrorMessage = string.Empty;
            // Codes without a case get no explanation, so the text then starts directly with the
            // server's message.
            switch (errorCode)
            {
                case ErrorCode.AccountNotFound:
                    additionalErrorMessage = "The account cannot be found.";
                    break;
                case ErrorCode.AccessDenied:
                    additionalErrorMessage = "The access to the account has been denied. Please verify your credentials and retry.";
                    break;
                case ErrorCode.StrikeLimitReached:
                    additionalErrorMessage = "Your account has been locked. Please reset your password or wait for 24 hours.";
                    break;
                case ErrorCode.ApiAccessDisabled:
                    additionalErrorMessage = "The API access of your account is disabled. Please contact support@vendor.example to enable it.";
                    break;
                case ErrorCode.Unsupported:
                    additionalErrorMessage = "The version of your PowerShell module is too low. Please upgrade it.";
                    break;
                case ErrorCode.DeleteFailed:
                    additionalErrorMessage = "The object cannot be deleted.";
                    break;
                case ErrorCode.UpdateFailed:
                    additionalErrorMessage = "The object cannot be updated.";
                    break;
                case ErrorCode.NotFoundInDatabase:
                case ErrorCode.CreateFailed:
                    additionalErrorMessage = "The object cannot be found in the database.";
                    break;
                case ErrorCode.PrivilegedAccessRequired:
                    additionalErrorMessage = "This operation requires privileged access rights.";
                    break;
                case ErrorCode.PropertyMissing:
                    additionalErrorMessage = "A property is missing.";
                    break;
                case ErrorCode.BridgeProviderMissing:
                    additionalErrorMessage = "This operation requires a ticket bound to an organization. Please get a new ticket with \"Get-BT_Ticket -Organization $organizationId\"";
                    break;
                case ErrorCode.DuplicatedEntityNotAllowed:
                    additionalErrorMessage = "Cannot insert duplicate entity.";
                    break;
            }

            // Precondition: message must not be null, since Contains is called on it. The hint
            // goes after the code's explanation and before the server message.
            if (message.Contains("There is an error in XML document"))
            {
                additionalErrorMessage += "Please try to upgrade the SDK to the latest version\n";
            }

            additionalErrorMessage += message;

            // Add detail information about current error
            StringBuilder property_value_details = new StringBuilder();
            // A detail line appears when either the property or the value is set; the one that is
            // missing prints as empty.
            if (property != null || value != null)
            {
                property_value_details.AppendLine(String.Format(CultureInfo.InvariantCulture, "Property name: {0}, Value: {1}", property, value));
            }

            int num_of_properties = (additionalProperties == null) ? 0 : additionalProperties.Length;
            int num_of_values = (additionalValues == null) ? 0 : additionalValues.Length;
            // Pairs additional properties and values by index up to the longer of the two arrays;
            // with two of each, two more detail lines are added.
            for (int i = 0, size = Math.Max(num_of_properties, num_of_values); i < size; ++i)
            {
                string addProperty = (num_of_properties >= size) ? additionalProperties[i] : "Null";
                object addValue = (num_of_values >= size) ? additionalValues[i] : "Null";
                property_value_details.AppendLine(String.Format(CultureInfo.InvariantCulture, "Property name: {0}, Value: {1}", addProperty, addValue));
            }

            // Final layout: the error code name, a line break, the detail lines, another line
            // break, and then the explanation, the optional upgrade hint and the server message
            // joined without separators.
            additionalErrorMessage = String.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{3}{4}", errorCode, Environment.NewLine, property_value_details.ToString(), Environment.NewLine, additionalErrorMessage);
            return additionalErrorMessage;
        }
    }
}
