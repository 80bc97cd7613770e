/*
 * Validation rules for the path boxes. Each rule reads the owning control through the binding and
 * stores its verdict in IsPathValid. The base constructor defaults to ValidationStep.UpdatedValue,
 * so WPF passes Validate the BindingExpression instead of the raw text. Each rule takes
 * ResolvedSource from it as the PathTextBox whose Text it tests. The rule lists in the open and
 * save controls set which checks apply and in what order, and IsPathValid keeps the verdict of
 * whichever rule ran last.
 */
using System;
using System.Windows.Controls;
using System.IO;
using System.Windows.Data;
using System.Globalization;

namespace PelsaVel.Framework.UI.WPF.Controls
{
    public abstract class FilepathValidationRule : ValidationRule
    {
        /// <summary>
        /// ValidatesOnTargetUpdated set to true also runs the rule when the source pushes a value
        /// into the inner text box, such as the initial Text or a path picked in the dialog, and
        /// not only when the user types.
        /// </summary>
        public FilepathValidationRule(ValidationStep validationStep = ValidationStep.UpdatedValue, Boolean validatesOnTargetUpdated = true)
        {
            this.ValidationStep = validationStep;
            this.ValidatesOnTargetUpdated = validatesOnTargetUpdated;
        }
    }

    class FileExistsRule : FilepathValidationRule
    {
        public override ValidationResult Validate(Object value, CultureInfo cultureInfo)
        {
            // With the UpdatedValue step, value is the BindingExpression. Its ResolvedSource is
            // the PathTextBox that the FindAncestor binding in OnApplyTemplate located.
            PathTextBox path = ((BindingExpression)value).ResolvedSource as PathTextBox;
            // File.Exists gives false for an empty or missing path, so an empty box fails this
            // rule as well.
            if (File.Exists(path.Text))
            {
                return new ValidationResult(path.IsPathValid = true, null);
            }
            return new ValidationResult(path.IsPathValid = false, Properties.Resources.ErrorFileNotExists);
        }
    }

    class FileExtensionRule : FilepathValidationRule
    {
        public override ValidationResult Validate(Object value, CultureInfo cultureInfo)
        {
            PathTextBox path = ((BindingExpression)value).ResolvedSource as PathTextBox;
            String filepath = path.Text;
            // AllowInvalidExtension skips the check entirely. Example with filter "Text|*.txt":
            // "a.txt" passes and "a.csv" fails with ErrorFileExtension.
            if (!path.AllowInvalidExtension && !path.checkExtension(filepath))
            {
                {
                    return new ValidationResult(path.IsPathValid = false, Properties.Resources.ErrorFileExtension);
                }
            }
            return new ValidationResult(path.IsPathValid = true, null);
        }
    }

    class InvalidCharRule : FilepathValidationRule
    {
        public override ValidationResult Validate(Object value, CultureInfo cultureInfo)
        {
            PathTextBox path = ((BindingExpression)value).ResolvedSource as PathTextBox;
            // Only characters from Path.GetInvalidPathChars count, so an empty text passes this
            // rule.
            if (path.Text.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                return new ValidationResult(path.IsPathValid = false, Properties.Resources.ErrorPathInvalidChars);
            }
            return new ValidationResult(path.IsPathValid = true, null);
        }
    }

    class EmptyPathRule : FilepathValidationRule
    {
        public override ValidationResult Validate(Object value, CultureInfo cultureInfo)
        {
            PathTextBox path = ((BindingExpression)value).ResolvedSource as PathTextBox;
            // Text made only of whitespace counts as empty.
            if (String.IsNullOrWhiteSpace(path.Text))
            {
                return new ValidationResult(path.IsPathValid = false, Properties.Resources.ErrorPathEmpty);
            }
            return new ValidationResult(path.IsPathValid = true, null);
        }
    }

    class OverwriteFileRule : FilepathValidationRule
    {
        public override ValidationResult Validate(Object value, CultureInfo cultureInfo)
        {
            PathTextBox path = ((BindingExpression)value).ResolvedSource as PathTextBox;
            // An existing file still gives a valid result, so IsPathValid stays true either way.
            // Only the attached message differs.
            if (File.Exists(path.Text))
            {
                return new ValidationResult(path.IsPathValid = true, Properties.Resources.WarningFileOverwrite);
            }
            return new ValidationResult(path.IsPathValid = true, null);
        }
    }
}
