/*
 * Lists column sort kinds numbered from 1, so the default value zero matches no member.
 */
using System.Windows.Forms;


namespace ZalsaVel.Controls
{
    public enum SortColumnTypes
    {
        StringType = 1,
        NumberType = 2,
        DateType = 3,
        StringInvertType = 4,
        NumberStringMix = 5,
        ByteSize = 6
    }
}
