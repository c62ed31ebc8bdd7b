namespace Tab2Sql.Classes.Core
{
    /// <summary>
    /// Take input and get the file or whatever.
    /// </summary>
    public class InputObject
    {
        public readonly string InputString;
        public readonly Options TheOptions;

        /// <summary>
        /// Both values are kept as given and are read-only afterwards.
        /// </summary>
        public InputObject(string input, Options opt)
        {
            this.InputString = input;
            this.TheOptions = opt;
        }
    }
}
