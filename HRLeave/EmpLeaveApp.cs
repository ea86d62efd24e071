/*
 * Defines a private enum of year patterns, usable only inside EmpLeaveApp.
 */
namespace HRLeave
{
    public partial class EmpLeaveApp
    {
        private enum YearPatternType
        {
            Financial,
            Calendar,
            June,
            November,
            July,
            August,
            September,
            October,
            /// <summary>
            /// Earlier members take 0 through 7, so no member has value 8.
            /// </summary>
            May = 9
        }
    }
}
