/*
 * Carries the outcome of a license check: a return code, a description and a pass flag, set
 * through the full constructor or field by field.
 */
using SSCProt;

namespace GenLicense
{
    public class LicenseValidationResult
    {
        public RETURNCODES ReturnCode;

        public string Description;

        public bool ValidationResult = false;

        public LicenseValidationResult()
        {
        }

        public LicenseValidationResult(RETURNCODES returnCode, string description, bool validationResult)
        {
            ReturnCode = returnCode;
            Description = description;
            ValidationResult = validationResult;
        }

        /// <summary>
        /// Gives ReturnCode's member name, or its number when no member matches.
        /// </summary>
        public string DisplayReturnCode
        {
            get
            {
                return this.ReturnCode.ToString();
            }
        }
    }
}
