/*
 * Decides whether a phone number is blacklisted by matching it against patterns read one per line
 * from a text file. The constructor reads and trims every line once. IsExistsInBlackList then
 * tries each stored pattern in file order through CheckForEqualDetalied and stops at the first
 * match. A pattern may be a lone asterisk, a prefix ending in an asterisk, a suffix after a
 * leading asterisk, or text between two asterisks; any other pattern must equal the number,
 * ignoring case.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SmsP_Engine
{
    public class BlackList
    {
        /// <summary>
        /// Trimmed patterns in file order; only the constructor fills this list.
        /// </summary>
        private readonly List<string> Phones;
        public BlackList(string blackListFileName)
        {
            Phones = new List<string>();

            // A missing or unreadable file makes the constructor throw, so no BlackList is built
            // without its list.
            var sr = new StreamReader(blackListFileName);

            while (!sr.EndOfStream)
            {
                Phones.Add(sr.ReadLine().Trim());
            }
            sr.Close();
        }

        /// <summary>
        /// Matches a number against one pattern, ignoring case; any exception is rethrown with the
        /// method name put in front of its message.
        /// </summary>
        private static bool CheckForEqualDetalied(string incomeCommand, string registredCommand)
        {
            try
            {

                // This runs before trimming, so only a pattern that is exactly one asterisk
                // matches every number here.
                if (registredCommand.Equals("*"))
                {
                    return true;
                }

                bool result = false;

                incomeCommand = incomeCommand.Trim();

                registredCommand = registredCommand.Trim();

                int firstAsterixPos = registredCommand.IndexOf('*');

                // The wildcard forms apply only when the number is at most one character shorter
                // than the pattern, which keeps the Substring calls below in range; a shorter
                // number goes on to the exact comparison.
                if (firstAsterixPos != -1 && (incomeCommand.Length + 1 >= registredCommand.Length))
                {
                    // start from *
                    if (firstAsterixPos == 0)
                    {
                        if (registredCommand.Length > 1)
                        {
                            //find second asterix
                            int secondAsterixPos = registredCommand.IndexOf('*', 1);

                            //*  * 
                            if (secondAsterixPos > 0)
                            {
                                // For "*900*" the text between the asterisks is "900", which is
                                // found anywhere in "89001234567"; any text after the second
                                // asterisk is ignored.
                                String subString = registredCommand.Substring(1, secondAsterixPos - firstAsterixPos - 1);
                                if (incomeCommand.ToUpper().Contains(subString.ToUpper()))
                                {
                                    result = true;
                                }
                            }
                            else
                            {
                                String subString = registredCommand.Substring(firstAsterixPos + 1, registredCommand.Length - 1);
                                // Suffix form: "*4567" compares the number's last four characters,
                                // so "89001234567" matches.
                                string nincomeCommand = incomeCommand.Substring(incomeCommand.Length - (registredCommand.Length - 1), registredCommand.Length - 1);
                                if (nincomeCommand.ToUpper().Equals(subString.ToUpper()))
                                {
                                    result = true;
                                }
                            }

                        }
                    }
                    else
                    {
                        // end  0*
                        String astrPart = registredCommand.Substring(0, firstAsterixPos);
                        // Prefix form: "8900*" compares the first four characters of the number.
                        String incomePart = incomeCommand.Substring(0, firstAsterixPos);

                        if (incomePart.ToUpper().Equals(astrPart.ToUpper()))
                        {
                            result = true;
                        }
                    }
                }

                // original processer
                if (!result)
                {
                    // A wildcard pattern that did not match is also compared here, literally.
                    if (incomeCommand.ToUpper().Equals(registredCommand.ToUpper()))
                    {
                        result = true;
                    }
                }

                return result;

            }
            catch (Exception ex)
            {
                throw new Exception("BlackList.CheckForEqualDetalied: " + ex.Message, ex);
            }
        }

        public bool IsExistsInBlackList(string phone)
        {
            foreach (var commandPhone in Phones)
            {
                if (CheckForEqualDetalied(phone, commandPhone))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
