namespace SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// A nogging row tab; Index counts the rows from 0.
    /// </summary>
    public class NoggingInfoVM : RuleParameterExtendedProvider
    {
        private static readonly (int Value, string Numeral)[] RomanNumerals =
        {
            (1000, "M"), (900, "CM"), (500, "D"), (400, "CD"), (100, "C"), (90, "XC"),
            (50, "L"), (40, "XL"), (10, "X"), (9, "IX"), (5, "V"), (4, "IV"), (1, "I")
        };

        public int Index { get; set; }

        /// <summary>
        /// "" for the first row (index 0), then " II", " III", " IV" and so on.
        /// </summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            if (index < 1)
            {
                return "";
            }

            int number = index + 1;
            string result = " ";
            foreach (var (value, numeral) in RomanNumerals)
            {
                for (; number >= value; number -= value)
                {
                    result += numeral;
                }
            }

            return result;
        }
    }

    /// <summary>
    /// A nogging block tab; Index counts the blocks from 0.
    /// </summary>
    public class NoggingBlockVm : RuleParameterExtendedProvider
    {
        public int Index { get; set; }

        /// <summary>
        /// The block's Roman numeral, empty for the first block.
        /// </summary>
        public string GetIndexString()
        {
            return NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(Index);
        }
    }
}
