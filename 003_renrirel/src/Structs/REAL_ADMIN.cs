/*
 * REAL_ADMIN and RESULT_CLASS are declared with no members and hold no data.
 */
using System.Collections.Concurrent;
using System.Windows.Forms;
using renrirel.Libs;
using renrirel.Structs;

namespace renrirel.Structs
{
    class REAL_ADMIN
    {
    }

    #region 단일

    internal class RESULT_CLASS
    {
    }

    #endregion


}
