/*
 * Checks that a form tool control's field control type fits the place its data is saved to.
 * DataSaveTypeId picks one of three rule sets, TicketOption, Field or LoginUserOption, each with
 * its own list of allowed FieldControlId values and extra conditions on FieldIdToSave, IsMandatory
 * or AllowMultipleTickets. Checks run top to bottom and the first failure is returned, so a model
 * that breaks several rules reports only the first one. Any other DataSaveTypeId skips all three
 * sets and meets only the final DisplayByField check.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.ValidationAttributes.FormToolControl
{
    public class ValidateFormToolControlApiModel : ValidationAttribute
    {
        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            // The cast expects a FormToolControlApiModel; a value of another type throws
            // InvalidCastException.
            var model = (FormToolControlApiModel)value!;

            // List available FormToolControl to save as TicketOption:
            var availableFormToolControlToSaveAsTicketOption = new List<int>() {
                (int)Enumerations.FormToolControlEnum.AdditionalText,
                (int)Enumerations.FormToolControlEnum.AdditionalTextArea,
                (int)Enumerations.FormToolControlEnum.AdCodeTextArea,
                (int)Enumerations.FormToolControlEnum.RadioButton
            };

            //Check if has option saved as TicketOption:
            if(model.DataSaveTypeId == (int)Enumerations.DataSaveTypeEnum.TicketOption)
            {
                // Ticket options accept only the three text controls and the radio button listed
                // above.
                if (!availableFormToolControlToSaveAsTicketOption.Contains(model.FieldControlId))
                {
                    return new ValidationResult("FieldControlId not valid.");
                }
                // For ticket options FieldIdToSave has to be null and IsMandatory anything but
                // true.
                if(model.FieldIdToSave != null)
                {
                    return new ValidationResult("FieldIdToSave must be null.");
                }
                if(model.IsMandatory == true)
                {
                    return new ValidationResult("IsMandatory must be false.");
                }
            }

            // List available FormToolControl to save to Field:
            var availableFormToolControlToSaveToField = new List<int>()
            {
                (int)Enumerations.FormToolControlEnum.Calendar,
                (int)Enumerations.FormToolControlEnum.Email,
                (int)Enumerations.FormToolControlEnum.Number,
                (int)Enumerations.FormToolControlEnum.Time,
                (int)Enumerations.FormToolControlEnum.NumberOfPersons,
                (int)Enumerations.FormToolControlEnum.Day,
                (int)Enumerations.FormToolControlEnum.CheckboxList,
                (int)Enumerations.FormToolControlEnum.Year,
                (int)Enumerations.FormToolControlEnum.YesNo
            };

            //Check if has option saved to Field:
            if(model.DataSaveTypeId == (int)Enumerations.DataSaveTypeEnum.Field)
            {
                // Day, CheckboxList and Year appear both in this list and in the LoginUserOption
                // list, so they pass the control check for either save type.
                if (!availableFormToolControlToSaveToField.Contains(model.FieldControlId))
                {
                    return new ValidationResult("FieldControlId not valid.");
                }
                // Saving to a field needs the target field id, the opposite of the ticket option
                // rule.
                if (model.FieldIdToSave == null)
                {
                    return new ValidationResult("FieldIdToSave must be defined.");
                }
            }

            //List available FormToolControl to save as LoginUserOption:
            var availableFormToolControlToSaveAsLoginUserOption = new List<int>()
            {
                (int)Enumerations.FormToolControlEnum.Day,
                (int)Enumerations.FormToolControlEnum.CheckboxList,
                (int)Enumerations.FormToolControlEnum.Year
            };

            //Check if has option saved as LoginUserOption:
            if(model.DataSaveTypeId == (int)Enumerations.DataSaveTypeEnum.LoginUserOption)
            {
                if (!availableFormToolControlToSaveAsLoginUserOption.Contains(model.FieldControlId))
                {
                    return new ValidationResult("FieldControlId not valid.");
                }

                // Among login user options only CheckboxList forbids AllowMultipleTickets being
                // true; Day and Year accept either value.
                if(model.FieldControlId == (int)Enumerations.FormToolControlEnum.CheckboxList)
                {
                    if(model.AllowMultipleTickets == true)
                    {
                        return new ValidationResult("AllowMultipleTickets not allowed with CheckboxList");
                    }
                }
            }

            //Check if has both DisplayByField and DisplayByFieldValue valid:
            if(model.DisplayByField == null && model.DisplayByFieldValue != null)
            {
                // DisplayByFieldValue is accepted only when DisplayByField is set; DisplayByField
                // alone, or both null, passes.
                return new ValidationResult("DisplayByFieldValue must be null.");
            }
            return ValidationResult.Success;
        }
    }
}
