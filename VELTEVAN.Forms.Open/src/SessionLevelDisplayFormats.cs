/*
 * Names four session display formats as integer values zero to three.
 */
namespace VELTEVAN.Forms.Open
{
    public enum SessionLevelDisplayFormats
    {
        DontDisplaySessionInfo = 0,
        DisplayAllSessionsForDay = 1,
        DisplayAllSessionsIntersectingDay = 2,
        DisplayDayViewPerContentType = 3

    };

}
