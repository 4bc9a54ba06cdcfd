/*
 * A plain pair of settable string properties named key and value.
 */
namespace DTU_win7_debugger
{
    public class valuepair
    {
        public string key { get;set; }
        public string value { get;set; }
    }
}
