namespace TalviRen.ProgressBar
{
    public static class Progress
    {
        private static bool _cancelButtonVisible = true;

        /// <summary>
        /// The progress display shows no cancel button from then on.
        /// </summary>
        public static void HideCancelButton()
        {
            _cancelButtonVisible = false;
        }
    }
}
