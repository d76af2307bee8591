/*
 * Checks configuration values typed by the user and returns an empty string when a value passes,
 * or a warning text when it does not. Item names carry a type suffix after their last underscore,
 * such as "Device Id_uint". ValidateByName parses the value by that type, or by special rules for
 * names without a suffix, and then applies the ordered range and pattern rules that the
 * constructor builds for the bare name. ValidateCombinationByName reads Sample Period and
 * Averaging Group Size from a tree view and caps their product. It then rewrites the other item's
 * node text and runs ValidateByName on the capped value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace dPanel
{
    public class DataValidator
    {
        /// <summary>
        /// Ordered rules. Several entries can share a Name, and ValidateByName applies every entry
        /// whose Name matches the bare item name, ignoring case, in list order.
        /// </summary>
        private readonly List<OneCheck> _checkList;

        /// <summary>
        ///     Data validation routine
        /// </summary>
        /// <param name="value">Config item's new value</param>
        /// <param name="name">Name of config item</param>
        /// <returns>Null string, or a warning string</returns>
        public string ValidateByName(string value, string name)
        {
            // Empty means valid. Each stage only sets this when it finds a problem, and an error
            // from the parsing stage returns before any list rule runs.
            String result = string.Empty;

            // Split Name and Type  e.g. "Device Id_uint"
            string type = GetTypeName(name);
            // A name with no underscore gets an empty type and keeps the whole string as mainName,
            // which sends it to the name-specific switch below.
            string mainName = GetName(name);

            // At most one of these is set, by the branch that parsed the value. Which one is set
            // decides whether range rules compare numbers or, when none is set, the text length.
            int? intValue = null;
            uint? uintValue = null;
            float? floatValue = null;

            // Suffixes other than ip, bool, int, uint, float and none, for example "string", skip
            // parsing entirely and reach the list rules with no numeric value set.
            if (string.Compare(type, "ip", StringComparison.OrdinalIgnoreCase) == 0)
            {
                IPAddress ipAddress;
                // Only whether parsing succeeds matters here; the parsed address is discarded.
                if (IPAddress.TryParse(value, out ipAddress) == false)
                {
                    result = "Invalid IP address!";
                }
            }
            else if (string.Compare(type, "bool", StringComparison.OrdinalIgnoreCase) == 0)
            {
                bool boolValue;
                // bool.TryParse accepts True or False in any letter case, so "true" and "FALSE"
                // both pass.
                if (bool.TryParse(value, out boolValue) == false)
                {
                    result = "Boolean can only be True or False!";
                }
            }
            else if (string.Compare(type, "int", StringComparison.OrdinalIgnoreCase) == 0)
            {
                if (int.TryParse(value, out int localIntValue) == false)
                {
                    result = "Not a valid integer value!";
                }
                else
                {
                    intValue = localIntValue;
                }
            }
            else if (string.Compare(type, "uint", StringComparison.OrdinalIgnoreCase) == 0)
            {
                if (uint.TryParse(value, out uint localUintValue) == false)
                {
                    result = "Not a valid unsigned integer value!";
                }
                else
                {
                    uintValue = localUintValue;
                }
            }
            else if (string.Compare(type, "float", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // The value is parsed as a double first, so a value beyond float's range such as
                // 1e39 can be reported instead of becoming infinity when cast to float.
                if (double.TryParse(value, out var temp) == false)
                {
                    result = "Not a valid number!";
                }
                else if (temp < float.MinValue || temp > float.MaxValue)
                {
                    result = "Floating-point number is out of range! [" + float.MinValue + "," + float.MaxValue + "]";
                }
                else
                {
                    floatValue = (float)temp;
                }
            }
            else if (string.CompareOrdinal(type, "") == 0)
            {
                // Names without a suffix: a few are checked by fixed rules here, and any other
                // name containing "mA" or "Threshold" is parsed as a float so the numeric range
                // rules apply to it.
                switch (mainName)
                {
                    case "Key Number":
                        // A failed parse (a negative or non-numeric value) and a value above
                        // 999999 give the same message: 999999 passes, 1000000 fails.
                        if (uint.TryParse(value, out uint keyNumber) == false ||
                            keyNumber > 999999)
                        {
                            result = "Key Number must be between 0 and 999999";
                        }
                        break;

                    case "Change Threshold (Absolute)":
                        // Only values below zero are rejected, so 0 passes. The parsed value is
                        // not stored, so no list rule compares it as a number.
                        if (float.TryParse(value, out float threshold) == false ||
                            threshold < 0f)
                        {
                            result = "Change Threshold must be a positive number";
                        }
                        break;

                    case "No Change Time (ms)":
                        if (uint.TryParse(value, out uint noChangeTime) == false)
                        {
                            result = "No Change Time must be an unsigned integer";
                        }
                        break;

                    case "Unit Name":
                        // Length counts the UTF-16 chars of the raw value: 31 passes, 32 fails.
                        if (value.Length > 31)
                        {
                            result = "Unit Name has a maximum length of 31 characters";
                        }
                        break;

                    default:
                        // The ordinal match is case-sensitive. "Value @ 4mA" and "Change Threshold
                        // [%]" take this path and get a floatValue for the numeric range rules.
                        if (mainName.IndexOf("mA", StringComparison.Ordinal) != -1 ||
                            mainName.IndexOf("Threshold", StringComparison.Ordinal) != -1)
                        {
                            if (double.TryParse(value, out var dTemp) == false)
                            {
                                result = "Not a valid number!";
                            }
                            else if (dTemp < float.MinValue || dTemp > float.MaxValue)
                            {
                                result = "Floating-point number is out of range! [" + float.MinValue + "," + float.MaxValue + "]";
                            }
                            else
                            {
                                floatValue = (float)dTemp;
                            }
                        }
                        break;
                }
            }

            // A parse or fixed-rule failure returns here, so the list rules never see a value of
            // the wrong kind.
            if (result != string.Empty)
                return result;

            // Data check
            foreach (var validationData in _checkList.Where(validationData => string.Compare(validationData.Name, mainName, StringComparison.OrdinalIgnoreCase) == 0))
            {
                // Each matching rule may overwrite result, so a later rule's range error replaces
                // an earlier one. A rule's own ErrorMsg, when set, replaces the built message, and
                // Min is tested before Max, so each rule gives at most one message.
                if (validationData.Range != null)
                {
                    // Example: "Value @ 4mA" with 12000 gives floatValue 12000, which is above the
                    // Max of 10000, so the result is "Value @ 4mA cannot be greater than 10000".
                    if (floatValue != null)
                    {
                        if (validationData.Range.Min != null && validationData.Range.Min.Value > floatValue)
                        {
                            result = validationData.ErrorMsg ?? validationData.Name + " cannot be less than " + validationData.Range.Min.Value;
                        }
                        else if (validationData.Range.Max != null && validationData.Range.Max.Value < floatValue)
                        {
                            result = validationData.ErrorMsg ?? validationData.Name + " cannot be greater than " + validationData.Range.Max.Value;
                        }
                    }
                    else if (intValue != null)
                    {
                        if (validationData.Range.Min != null && validationData.Range.Min.Value > intValue)
                        {
                            result = validationData.ErrorMsg ?? validationData.Name + " cannot be less than " + validationData.Range.Min.Value;
                        }
                        else if (validationData.Range.Max != null && validationData.Range.Max.Value < intValue)
                        {
                            result = validationData.ErrorMsg ?? validationData.Name + " cannot be greater than " + validationData.Range.Max.Value;
                        }
                    }
                    else if (uintValue != null)
                    {
                        if (validationData.Range.Min != null && validationData.Range.Min.Value > uintValue)
                        {
                            result = validationData.ErrorMsg ?? validationData.Name + " cannot be less than " + validationData.Range.Min.Value;
                        }
                        else if (validationData.Range.Max != null && validationData.Range.Max.Value < uintValue)
                        {
                            result = validationData.ErrorMsg ?? validationData.Name + " cannot be greater than " + validationData.Range.Max.Value;
                        }
                    }
                    else
                    {
                        // No numeric value was parsed, so Min and Max bound the value's length.
                        // Example: "Units" with "abcdef" has length 6, above the Max of 5, and
                        // gets "Units cannot be longer than 5 chars".
                        if (validationData.Range.Min != null && value.Length < validationData.Range.Min.Value)
                        {
                            result = validationData.ErrorMsg ?? validationData.Name + " cannot be shorter than " + validationData.Range.Min.Value + " chars";
                        }
                        else if (validationData.Range.Max != null && value.Length > validationData.Range.Max.Value)
                        {
                            result = validationData.ErrorMsg ?? validationData.Name + " cannot be longer than " + validationData.Range.Max.Value + " chars";
                        }
                    }
                }

                // A pattern runs only while no error is recorded, so a range error from an earlier
                // rule is kept and the pattern is skipped. Example: "Value @ 4mA" with 1.2345
                // passes the range but fails the three-decimal pattern, giving "Max 3 decimal
                // places!".
                if (result == "" && validationData.Pattern != null)
                {
                    var regex = new Regex(validationData.Pattern);
                    var match = regex.Match(value);
                    if (match.Success == false)
                    {
                        result = validationData.ErrorMsg ?? (validationData.Name + " does not match '" + validationData.Pattern + "'");
                    }
                }
            }

            return result;
        }

        /// <summary>
        ///     Get type name from full name string
        /// </summary>
        /// <param name="name">Target name string</param>
        /// <returns>type name</returns>
        public static string GetTypeName(string name)
        {
            var retVal = string.Empty;

            // The greedy .* runs to the last underscore, so only the text after it is the type:
            // "a_b_uint" gives "uint". A name with no underscore gives an empty string.
            Regex typeRegex = new Regex(".*_(.*)$");
            Match typeName = typeRegex.Match(name);
            if (typeName.Success)
                retVal = typeName.Groups[1].Value;

            return retVal;
        }

        /// <summary>
        ///     Get name from full name string
        /// </summary>
        /// <param name="name">Target name string</param>
        /// <returns>name (without type)</returns>
        private static string GetName(string name)
        {
            var retVal = name;

            // Same greedy split as GetTypeName, keeping the text before the last underscore:
            // "a_b_uint" gives "a_b". With no underscore the whole name is returned.
            Regex typeRegex = new Regex("(.*)_.*$");
            Match typeName = typeRegex.Match(name);
            if (typeName.Success)
                retVal = typeName.Groups[1].Value;

            return retVal;
        }

        /// <summary>
        ///     Initialize data check rane/format data
        /// </summary>
        public DataValidator()
        {
            // Rules are matched against the bare name from GetName. For each name the range rule
            // comes before the pattern rule, so ValidateByName reports the range error when both
            // fail. A Range bounds the number when the value was parsed as one and the length
            // otherwise: "Name" is 0 to 29 chars, "Device Id_uint" is 0 to 65535. The
            // "period_combine" entry is looked up by its exact Name in ValidateCombinationByName,
            // which reads its Max of 60.
            _checkList = new List<OneCheck>
            {
                new OneCheck {Name = "Name", Range = new Range {Max = 29d, Min = 0}},
                new OneCheck
                {
                    Name = "Name",
                    Pattern = "^([0-9a-zA-Z \\+()/:£$@.%#&*_\"]|[-])*$",
                    ErrorMsg = "Valid characters are: 0-9 a-z A-Z \\ + ( ) / : £ $ @ . % # & * _ \" -"
                },
                new OneCheck {Name = "Value @ 4mA", Range = new Range {Min = -10000, Max = 10000}},
                new OneCheck
                {
                    Name = "Value @ 4mA",
                    Pattern = @"^[-]?[0-9]*[.]?[0-9]{0,3}$",
                    ErrorMsg = "Max 3 decimal places!"
                },
                new OneCheck {Name = "Value @ 20mA", Range = new Range {Min = -10000, Max = 10000}},
                new OneCheck
                {
                    Name = "Value @ 20mA",
                    Pattern = @"^[-]?[0-9]*[.]?[0-9]{0,3}$",
                    ErrorMsg = "Max 3 decimal places!"
                },
                new OneCheck {Name = "Units", Range = new Range {Max = 5d}},
                new OneCheck
                {
                    Name = "Units",
                    Pattern = "^([0-9a-zA-Z \\+()/:£$@.%#&*_\"]|[-])*$",
                    ErrorMsg = "Valid characters are: 0-9 a-z A-Z \\ + ( ) / : £ $ @ . % # & * _ \" -"
                },
                new OneCheck {Name = "Change Threshold [%]", Range = new Range {Min = 0, Max = 100}},
                new OneCheck
                {
                    Name = "Change Threshold [%]",
                    Pattern = @"^[0-9]*[.]?[0-9]{0,1}$",
                    ErrorMsg = "Max 1 decimal place!"
                },
                new OneCheck { Name = "APN", Range = new Range {Max = 255}},
                new OneCheck ()
                {
                    Name = "APN",
                    Pattern = "^([0-9a-zA-Z \\+()/:£$@.%#&*_\"/]|[-])*$",
                    ErrorMsg = "Valid characters are: 0-9 a-z A-Z \\ + ( ) / : £ $ @ . % # & * _ \" / -"
                },
                new OneCheck { Name = "Password", Range = new Range {Max = 255}},
                new OneCheck
                {
                    Name = "Password",
                    Pattern = "^([0-9a-zA-Z \\+()/:£$@.%#&*_\"/]|[-])*$",
                    ErrorMsg = "Valid characters are: 0-9 a-z A-Z \\ + ( ) / : £ $ @ . % # & * _ \" / -"
                },
                new OneCheck { Name = "Username", Range = new Range {Max = 255}},
                new OneCheck
                {
                    Name = "Username",
                    Pattern = "^([0-9a-zA-Z \\+()/:£$@.%#&*_\"/]|[-])*$",
                    ErrorMsg = "Valid characters are: 0-9 a-z A-Z \\ + ( ) / : £ $ @ . % # & * _ \" / -"
                },
                new OneCheck { Name = "URL", Range = new Range {Max = 255}},
                new OneCheck
                {
                    Name = "URL",
                    Pattern = "^([0-9a-zA-Z \\+()/:£$@.%#&*_\"/]|[-])*$",
                    ErrorMsg = "Valid characters are: 0-9 a-z A-Z \\ + ( ) / : £ $ @ . % # & * _ \" / -"
                },
                new OneCheck { Name = "Site Name", Range = new Range {Max = 32}},
                new OneCheck
                {
                    Name = "Site Name",
                    Pattern = "^([0-9a-zA-Z \\+()/:£$@.%#&*_\"/]|[-])*$",
                    ErrorMsg = "Valid characters are: 0-9 a-z A-Z \\ + ( ) / : £ $ @ . % # & * _ \" / -"
                },
                new OneCheck {Name = "Device Id", Range = new Range {Min = 0, Max = 65535}},
                new OneCheck {Name = "Averaging Group Size", Range = new Range {Min = 1, Max = 60}},
                new OneCheck {Name = "Sample Period", Range = new Range {Min = 1, Max = 60}},
                new OneCheck {Name = "Buffer Length", Range = new Range {Min = 1, Max = 1024}},
                new OneCheck {Name = "Buffer Timeout", Range = new Range {Min = 0, Max = 60}},
                new OneCheck {Name = "period_combine", Range = new Range {Max = 60}},
                new OneCheck()
                {
                    Name = "ip",
                    Pattern = "^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)[.]){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$",
                    ErrorMsg = "Invalid IP address!"
                },
                new OneCheck()
                {
                    Name = "subnet",
                    Pattern = "^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)[.]){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$",
                    ErrorMsg = "Invalid IP address!"
                },
                new OneCheck()
                {
                    Name = "gw",
                    Pattern = "^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)[.]){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$",
                    ErrorMsg = "Invalid IP address!"
                },
                new OneCheck()
                {
                    Name = "dns",
                    Pattern = "^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)[.]){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$",
                    ErrorMsg = "Invalid IP address!"
                }
            };
        }

        /// <summary>
        ///     Validate & calc combinational limit of Sample Period & Averaging Group Size
        /// </summary>
        /// <param name="newValue">new value of Sample Period or Averaging Group Size config item</param>
        /// <param name="name">Name of config item</param>
        /// <param name="genTree">Treeview general data</param>
        /// <returns>Return validation result</returns>
        public string ValidateCombinationByName(String newValue, string name, TreeNodeCollection genTree)
        {
            // Empty means no warning, and each lookup failure below returns it unchanged.
            string result = string.Empty;

            // Split Name and Type  e.g. "Device Id_uint"
            string mainName = GetName(name);
            string refName;
            TreeNode[] tempTreeNode;

            // Find with true searches all descendants by node key. The stored value is taken from
            // the node's text through ConfigBinding.ParseValue and must parse as a uint, or
            // uint.Parse throws.
            tempTreeNode = genTree.Find("Averaging Group Size_uint", true);
            if (!tempTreeNode.Any())
            {
                // A missing node produces only a debug message and no warning.
                System.Diagnostics.Debug.WriteLine("ValidateCombinationByName could not find {0}", "Averaging Group Size_uint");
                return result;
            }
            var avgGrpSize = uint.Parse(ConfigBinding.ParseValue(tempTreeNode[0].Text));

            tempTreeNode = genTree.Find("Sample Period_uint", true);
            if (!tempTreeNode.Any())
            {
                System.Diagnostics.Debug.WriteLine("ValidateCombinationByName could not find {0}", "Sample Period_uint");
                return result;
            }
            var samplePeriod = uint.Parse(ConfigBinding.ParseValue(tempTreeNode[0].Text));

            uint devideBy;
            // The item being edited takes newValue, the other item becomes the one to adjust, and
            // devideBy is the new value. newValue must be non-zero here, because integer division
            // by 0 below throws DivideByZeroException.
            if (string.Compare("Sample Period", mainName, StringComparison.OrdinalIgnoreCase) == 0)
            {
                samplePeriod = uint.Parse(newValue);
                refName = "Averaging Group Size_uint";
                devideBy = samplePeriod;
            }
            else if (string.Compare("Averaging Group Size", mainName, StringComparison.OrdinalIgnoreCase) == 0)
            {
                avgGrpSize = uint.Parse(newValue);
                refName = "Sample Period_uint";
                devideBy = avgGrpSize;
            }
            else
                return result;

            // Example: Sample Period changed to 10 with Averaging Group Size 8 gives 80, which is
            // above the period_combine Max of 60.
            uint combineValue = avgGrpSize * samplePeriod;

            // Locate period_combine config item;
            var combinationChecker = _checkList.Find(check => check.Name.Equals("period_combine"));
            // Without the period_combine rule, or without its Max, no limit applies and no warning
            // is returned.
            if (combinationChecker == null)
                return result;

            if (combinationChecker.Range != null)
            {
                if (combinationChecker.Range.Max != null && combineValue > combinationChecker.Range.Max.Value)
                {
                    // The node was found above, so index 0 exists. Its text keeps everything up to
                    // the '=' and gets the capped value; in the example, 60 / 10 = 6 for Averaging
                    // Group Size. The text is rewritten before the capped value is validated, so
                    // it stays changed even when that check fails.
                    TreeNode refTreeNode = genTree.Find(refName, true)[0];
                    refTreeNode.Text = refTreeNode.Text.Substring(0, refTreeNode.Text.IndexOf('=')) + "= "
                                       + ((uint)(combinationChecker.Range.Max.Value) / devideBy).ToString(CultureInfo.InvariantCulture);
                    // The capped value goes through the other item's own rules. With Sample Period
                    // 61, 60 / 61 = 0, and Averaging Group Size's minimum of 1 returns that error
                    // instead of the warning.
                    result = ValidateByName(((uint)(combinationChecker.Range.Max.Value) / devideBy).ToString(CultureInfo.InvariantCulture), refName);
                    if (result == "")
                    {
                        // When the capped value is valid, the caller still receives a warning that
                        // the limit was hit.
                        result = "Warning: Sample Period x Averaging Group Size cannot be greater than " + ((uint)combinationChecker.Range.Max.Value);
                    }
                }
            }

            return result;
        }
    }
}
