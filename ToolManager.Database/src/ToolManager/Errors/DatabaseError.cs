/*
 * Turns a numeric database error code and a category into a readable message. The constructor
 * stores the category, the code and optional extra text. ToString joins a localized heading, the
 * base class marker, the category name and the raw code, then appends the text decoded by
 * ErrorCodeStringBuilder, with the extra text on its own indented line. The decoder reads the code
 * as stacked offsets: large bands name an entity, hundreds bands name a sub-entity, and the lowest
 * part selects one final description or an invalid-tool message.
 */
using MastercamExtensions.Localization;
using System;
using ToolManager.Database.Errors;
using ToolManager.Database.ValidityChecking;
namespace ToolManager.Errors
{
    /// <summary>
    /// Adds a category and a free-text detail to the plain numeric code held by ToolManagerError.
    /// </summary>
    public class DatabaseError : ToolManagerError
    {
        private DatabaseErrorCategory errorCategory;
        /// <summary>
        /// Empty by default; ToString adds the detail line only when this differs from
        /// String.Empty, so the constructor's default of "" means no detail.
        /// </summary>
        private string extraInfo = String.Empty;

        public DatabaseError(DatabaseErrorCategory cat, int errorCode, String extraInfo = "") : base(errorCode)
        {
            errorCategory = cat;
            this.ErrorCode = errorCode;
            this.extraInfo = extraInfo;
        }

        public override string ToString()
        {
            String tmpString = DatabaseErrorStrings.DatabaseError;
            // base.ToString() returns "T", and the enum name and the code follow with no
            // separator; for a category named X and code 7019 this gives the heading, then "
            // TX7019: ".
            tmpString = tmpString + " " + base.ToString() + errorCategory.ToString() + ErrorCode.ToString() + ": ";
            // A non-empty extraInfo goes on a new line indented by a tab; otherwise nothing is
            // appended after the decoded text.
            tmpString = tmpString + ErrorCodeStringBuilder() + (extraInfo != String.Empty?"\n\t" + extraInfo:String.Empty);
            return tmpString;
        }

        /// <summary>
        /// Decodes the code by testing descending thresholds and subtracting each one that matches,
        /// so each band adds its text at most once. Entity bands (20000 down to 6000) and
        /// sub-entity bands (900 down to 500) each emit the category description, the entity
        /// description and " =&gt; ", and several can chain; the remainder then reaches at most one
        /// branch of the final chain.
        /// </summary>
        private String ErrorCodeStringBuilder()
        {
            int code = this.ErrorCode;
            String resultString = String.Empty;

            // Example: 10520 matches 10000 (CutParam, leaving 520), then 500 (ToolMaterial,
            // leaving 20), and ends with the SQLite_Mismatch text.
            if(code >= 20000)
            {
                resultString = resultString + errorCategory.ToDescription() + " ";
                resultString = resultString + DatabaseEntityErrorCode.Assembly.ToDescription() + " => ";
                code = code - 20000;
            }

            // These are separate if statements rather than else-if, so after 20000 is subtracted a
            // remainder of 10000 or more also adds a CutParam prefix.
            if (code >= 10000)
            {
                resultString = resultString + errorCategory.ToDescription() + " ";
                resultString = resultString + DatabaseEntityErrorCode.CutParam.ToDescription() + " => ";
                code = code - 10000;
            }

            if (code >= 9000)
            {
                resultString = resultString + errorCategory.ToDescription() + " ";
                resultString = resultString + DatabaseEntityErrorCode.OperationType.ToDescription() + " => ";
                code = code - 9000;
            }
            if (code >= 8000)
            {
                resultString = resultString + errorCategory.ToDescription() + " ";
                resultString = resultString + DatabaseEntityErrorCode.WorkMaterial.ToDescription() + " => ";
                code = code - 8000;
            }
            if (code >= 7000)
            {
                resultString = resultString + errorCategory.ToDescription() + " ";
                resultString = resultString + DatabaseEntityErrorCode.Holder.ToDescription() + " => ";
                code = code - 7000;
            }
            if (code >= 6000)
            {
                resultString = resultString + errorCategory.ToDescription() + " ";
                resultString = resultString + DatabaseEntityErrorCode.Tool.ToDescription() + " => ";
                code = code - 6000;
            }

            // The hundreds bands apply the same pattern to what the entity bands leave; only 900
            // down to 500 are tested, so remainders from 100 to 499 fall through to the 100
            // branch.
            if (code >= 900)
            {
                resultString = resultString + errorCategory.ToDescription() + " ";
                resultString = resultString + DatabaseEntityErrorCode.ToolCoolant.ToDescription() + " => ";
                code = code - 900;
            }
            if (code >= 800)
            {
                resultString = resultString + errorCategory.ToDescription() + " ";
                resultString = resultString + DatabaseEntityErrorCode.ToolGrade.ToDescription() + " => ";
                code = code - 800;
            }
            if (code >= 700)
            {
                resultString = resultString + errorCategory.ToDescription() + " ";
                resultString = resultString + DatabaseEntityErrorCode.OperationGroup.ToDescription() + " => ";
                code = code - 700;
            }
            if (code >= 600)
            {
                resultString = resultString + errorCategory.ToDescription() + " ";
                resultString = resultString + DatabaseEntityErrorCode.Manufacturer.ToDescription() + " => ";
                code = code - 600;
            }
            if (code >= 500)
            {
                resultString = resultString + errorCategory.ToDescription() + " ";
                resultString = resultString + DatabaseEntityErrorCode.ToolMaterial.ToDescription() + " => ";
                code = code - 500;
            }

            // Any remainder from 100 up is treated as an invalid-tool report: the part above 100
            // is cast to InvalidToolCode and the message of an InvalidToolException built from it
            // is appended. Unlike the bands above, no category description is added here. Example:
            // 6105 gives the Tool prefix, then InvalidTool_Base, then the message for code 5.
            if (code >= 100)
            {
                
                resultString = resultString + DatabaseEntityErrorCode.InvalidTool_Base.ToDescription() + " => ";
                code = code - 100;
                // The exception is built only to read its Message; it is never thrown.
                InvalidToolException tmpException = new InvalidToolException(((InvalidToolCode)code));
                
                resultString += tmpException.Message;
            }

            else if (code >= 99)
            {
                // From here on every branch is an else-if, so only one final description is
                // appended for remainders below 100.
                resultString += DatabaseEntityErrorCode.General_Error.ToDescription();
                code = code - 99;
            }
            else if (code >= 29)
            {
                // Because the tests use >=, every remainder from 29 to 98 lands in this branch,
                // not only 29.
                resultString += DatabaseEntityErrorCode.Databae_NoDatababase.ToDescription();
                code = code - 29;
            }
            else if (code >= 28)
            {
                resultString += DatabaseEntityErrorCode.Database_VersionError.ToDescription();
                code = code - 28;
            }
            else if (code >= 27)
            {
                resultString += DatabaseEntityErrorCode.Database_NewerVersion.ToDescription();
                code = code - 27;
            }
            else if (code >= 26)
            {
                resultString += DatabaseEntityErrorCode.SQLite_NotADatabase.ToDescription();
                code = code - 26;
            }
            else if (code >= 25)
            {
                resultString += DatabaseEntityErrorCode.SQLite_Range.ToDescription();
                code = code - 25;
            }
            else if (code >= 24)
            {
                resultString += DatabaseEntityErrorCode.SQLite_Format.ToDescription();
                code = code - 24;
            }
            else if (code >= 23)
            {
                resultString += DatabaseEntityErrorCode.SQLite_Auth.ToDescription();
                code = code - 23;
            }
            else if (code >= 22)
            {
                resultString += DatabaseEntityErrorCode.SQLite_NOLFS.ToDescription();
                code = code - 22;
            }
            else if (code >= 21)
            {
                resultString += DatabaseEntityErrorCode.SQLite_Misuse.ToDescription();
                code = code - 21;
            }
            else if (code >= 20)
            {
                resultString += DatabaseEntityErrorCode.SQLite_Mismatch.ToDescription();
                code = code - 20;
            }
            else if (code >= 19)
            {
                // Example: 7019 matches only the 7000 band, leaving 19, so the result is the
                // Holder prefix followed by the SQLite_Constraint text.
                resultString += DatabaseEntityErrorCode.SQLite_Constraint.ToDescription(); 
                code = code - 19;
            }
            else if (code >= 18)
            {
                resultString += DatabaseEntityErrorCode.SQLite_TooBig.ToDescription();
                code = code - 18;
            }
            else if (code >= 17)
            {
                resultString += DatabaseEntityErrorCode.SQLite_Schema.ToDescription(); 
                code = code - 17;
            }
            else if (code >= 16)
            {
                resultString += DatabaseEntityErrorCode.SQLite_Empty.ToDescription();
                code = code - 16;
            }
            else if (code >= 15)
            {
                resultString += DatabaseEntityErrorCode.SQLite_Protocol.ToDescription();
                code = code - 15;
            }
            else if (code >= 14)
            {
                resultString += DatabaseEntityErrorCode.SQLite_CantOpen.ToDescription();
                code = code - 14;
            }
            else if (code >= 13)
            {
                resultString += DatabaseEntityErrorCode.SQLite_Full.ToDescription();
                code = code - 13;
            }
            else if (code >= 12)
            {
                resultString += DatabaseEntityErrorCode.SQLite_NotFound.ToDescription();
                code = code - 12;
            }
            else if (code >= 11)
            {
                resultString += DatabaseEntityErrorCode.SQLite_Corrupt.ToDescription();
                code = code - 11;
            }
            else if (code >= 10)
            {
                resultString += DatabaseEntityErrorCode.SQLite_IOErr.ToDescription(); 
                code = code - 10;
            }
            else if (code >= 9)
            {
                resultString += DatabaseEntityErrorCode.SQLite_Interrupt.ToDescription(); 
                code = code - 9;
            }
            else if (code >= 8)
            {
                resultString += DatabaseEntityErrorCode.SQLite_ReadOnly.ToDescription();
                code = code - 8;
            }
            else if (code >= 7)
            {
                resultString += DatabaseEntityErrorCode.SQLite_NoMem.ToDescription();
                code = code - 7;
            }
            else if (code >= 6)
            {
                resultString += DatabaseEntityErrorCode.SQLite_Locked.ToDescription();
                code = code - 6;
            }
            else if (code >= 5)
            {
                resultString += DatabaseEntityErrorCode.SQLite_Busy.ToDescription(); 
                code = code - 5;
            }
            else if (code >= 4)
            {
                resultString += DatabaseEntityErrorCode.SQLite_Abort.ToDescription(); 
                code = code - 4;
            }
            else if (code >= 3)
            {
                resultString += DatabaseEntityErrorCode.SQLite_Perm.ToDescription();
                code = code - 3;
            }
            else if (code >= 2)
            {
                resultString += DatabaseEntityErrorCode.SQLite_Internal.ToDescription();
                code = code - 2;
            }
            else if (code >= 1)
            {
                resultString += DatabaseEntityErrorCode.SQLite_Error.ToDescription();
                code--;
            }
            
            // A remainder of zero or less adds nothing in the final chain, so a code of 0 yields
            // an empty string and a plain band value such as 6000 ends with " => ".
            return resultString;
        }
    }
}
