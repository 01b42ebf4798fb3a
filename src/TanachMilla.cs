namespace NikkudHammatkhil
{
    /// <summary>
    /// One word of the Tanach text, as GetTanach cuts it, in its three forms.
    /// </summary>
    class TanachMilla
    {
        #region Function 'Constructor'

        /// <summary>
        /// Creates a TanachMilla from the word as the text has it.
        /// </summary>
        /// <param name="pWord">The word with its points and teamim</param>
        public TanachMilla(string pWord)
        {
            WithTeamim = pWord;
            Dotted = Dot.WithoutTeamim(pWord);
            NotDotted = Dot.WithoutDots(pWord);
        }

        #endregion

        /// <summary>
        /// The word as the text has it.
        /// </summary>
        public string WithTeamim { get; private set; }
        /// <summary>
        /// Letters and points only.
        /// </summary>
        public string Dotted { get; private set; }
        /// <summary>
        /// Letters only.
        /// </summary>
        public string NotDotted { get; private set; }
    }
}
