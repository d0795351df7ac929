/*
 * Plain data holder for one logged action; all fields are public, and only Remark starts with a
 * value other than its default, an empty string.
 */
using System;
using System.Web;

namespace Quaretix.InShop.Modules.StatLog
{
    public class LogActionInfo
    {
        public int IDItem;
        public int IDLevel;      
        public string Remark = "";      
        public double AddedCount;       
        public bool ActionResult;       
        public int Par1;
        public int Par2;
        public int Par3;
        public Int16 Source;
    }
}
