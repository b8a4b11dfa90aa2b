/*
 * Validates ISBN-10 and ISBN-13 check digits and converts between the two forms, working on the
 * characters left after hyphens are stripped. The converters recompute the check digit rather than
 * copy it, and report bad input by returning message strings instead of throwing.
 */
using System;

namespace solmeren
{
    /// <summary>
    /// Проверка ISBN
    /// </summary>
    public static class ISBN
    {
        /// <summary>
        /// Проверка на правильность ISBN-10
        /// </summary>
        /// <param name="isbn"></param>
        /// <returns></returns>
        public static bool CheckISBN10(string isbn)
        {
            // Null becomes empty and hyphens are removed before the length test, so
            // "0-306-40615-2" counts as ten characters.
            isbn = (isbn ?? string.Empty).Replace("-", string.Empty);
            if (string.IsNullOrEmpty(isbn))
                return false;
            if (isbn.Length != 10)
                return false;
            int sum = 0;
            int mult = 10;
            char[] isbnchars = isbn.ToCharArray();
            int i;
            // Only the first nine characters are weighted, from 10 down to 2; any non-digit among
            // them rejects the input.
            for (i = 0; i < isbnchars.Length - 1; ++i)
            {
                int x;
                if (char.IsDigit(isbnchars[i]))
                    x = Convert.ToInt32(isbnchars[i].ToString());
                else
                    return false;
                sum += x * mult;
                --mult;
            }
            // The result is in 1..11. Example 0306406152: 0*10+3*9+0*8+6*7+4*6+0*5+6*4+1*3+5*2 =
            // 130, 130 % 11 = 9, so i = 2.
            i = (11 - sum % 11); //найденная контрольная цифра
            int k;
            // The last character may be X or x (via ToUpper), which stands for 10 and can only
            // match i == 10.
            if (string.Compare(isbn.Substring(9, 1).ToUpper(), "X") == 0)
                k = 10;
            else if (char.IsDigit(isbnchars[9]))
                k = Convert.ToInt32(isbn.Substring(9, 1)); //проверяемая конрольная цифра
            else
                return false;
            // When sum is a multiple of 11 the formula yields 11, which corresponds to check digit
            // 0.
            if (i == 11 && k == 0)
                return true;
            if (k == i)
                return true;
            return false;
        }

        /// <summary>
        /// Проверка на правильность ISBN-13
        /// </summary>
        /// <param name="isbn13"></param>
        /// <returns></returns>
        public static bool CheckISBN13(string isbn13)
        {
            // Null becomes empty and hyphens are stripped before the thirteen-character length
            // test.
            isbn13 = (isbn13 ?? string.Empty).Replace("-", string.Empty);
            if (string.IsNullOrEmpty(isbn13))
                return false;
            if (isbn13.Length != 13)
                return false;
            char[] isbnchars = isbn13.ToCharArray();
            int sum = 0;
            // i is one-based and covers the first twelve characters, so characters at even indexes
            // weigh 1 and those at odd indexes weigh 3.
            for (int i = 1; i < isbnchars.Length; ++i)
            {
                if (!char.IsDigit(isbnchars[i - 1]))
                    return false;
                int x = Convert.ToInt32(isbnchars[i - 1].ToString());
                if ((i % 2) == 0)
                    sum += x * 3;
                else
                    sum += x;
            }
            if (!char.IsDigit(isbnchars[12]))
                return false;
            int controlDigit = Convert.ToInt32(isbn13.Substring(12, 1));
            // The result is in 1..10. Example 9780306406157: 9+21+8+0+3+0+6+12+0+18+1+15 = 93, 10
            // - 3 = 7, matching the last digit.
            int result = 10 - sum % 10;
            // A sum that is a multiple of 10 gives 10, which means check digit 0.
            if (result == 10 && controlDigit == 0)
                return true;
            if (controlDigit == result)
                return true;
            return false;
        }

        /// <summary>
        /// Конвертер ISBN-10 в ISBN-13
        /// </summary>
        /// <param name="isbn10"></param>
        /// <returns></returns>
        public static string ConvertISBN10toISBN13(string isbn10)
        {
            // Hyphens are removed only after the null check; a wrong length returns the text "Not
            // Correct ISBN" rather than throwing.
            if (string.IsNullOrEmpty(isbn10))
                return "Not Correct ISBN";
            isbn10 = isbn10.Replace("-", string.Empty);
            if (isbn10.Length != 10)
                return "Not Correct ISBN";
            // The old check digit is dropped: 978 plus the first nine characters gives twelve
            // digits. Characters are not checked, so a non-digit makes Convert.ToInt32 throw
            // FormatException.
            string isbn13 = "978" + isbn10.Substring(0, 9);
            char[] isbnchars = isbn13.ToCharArray();
            int sum = 0;
            for (int i = 1; i < isbnchars.Length + 1; ++i)
            {
                int x = Convert.ToInt32(isbnchars[i - 1].ToString());
                if ((i % 2) == 0)
                    sum += x * 3;
                else
                    sum += x;
            }
            // Same 1/3 weighting as CheckISBN13; a sum ending in 0 gives 0 instead of 10. Example:
            // 0306406152 yields 978030640615 with sum 93, so the result is 9780306406157.
            int controlDigit = 10 - sum % 10;
            if (sum % 10 == 0)
                controlDigit = 0;
            return (isbn13 + controlDigit);
        }

        /// <summary>
        /// Конвертер ISBN-13 в ISBN-10
        /// </summary>
        /// <param name="isbn13"></param>
        /// <returns></returns>
        public static string ConvertISBN13toISBN10(string isbn13)
        {
            if (string.IsNullOrEmpty(isbn13))
                return "Not Correct ISBN";
            isbn13 = isbn13.Replace("-", string.Empty);
            if (isbn13.Length != 13)
                return "Not Correct ISBN";
            // Only 978-prefixed numbers have an ISBN-10 form; any other prefix returns a message
            // string.
            if (isbn13.Substring(0, 3) != "978")
                return "This ISBN Cann't Convert to ISBN-10";
            // Characters 3..11 are the nine body digits; the ISBN-13 check digit at index 12 is
            // discarded.
            string isbn10 = isbn13.Substring(3, 9);
            char[] isbnchars = isbn10.ToCharArray();
            int sum = 0;
            int mult = 10;
            for (int i = 0; i < isbnchars.Length; ++i)
            {
                int x = Convert.ToInt32(isbnchars[i].ToString());
                sum += x * mult;
                --mult;
            }
            // Weights 10..2 as in CheckISBN10. Example 9780306406157: body 030640615 sums to 130,
            // 11 - 9 = 2, giving 0306406152; 10 becomes X and 11 becomes 0.
            int controlDigit = (11 - sum % 11);
            switch (controlDigit)
            {
                case 10:
                    return (isbn10 + "X");
                case 11:
                    return (isbn10 + 0);
                default:
                    return (isbn10 + controlDigit);
            }
        }
    }
}
