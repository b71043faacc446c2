/*
 * Declares plain data types for the tool. SendTestResult holds one test item's limits, result,
 * units, status and RF band, channel and level fields, all as strings. MessageType gives a log
 * message's severity, and backup_parameter pairs an NV definition with a save location.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Net.Sockets;

namespace Factory_tool_ralsaria
{
    public struct SendTestResult
    {
        public string sTestItem;
        public string sLSpec;
        public string Result;
        public string sHSpec;
        public string sUnits;
        public string sErrorCode;
        public string sStatus;
        public string sComment;
        public string sStandard;
        public string ULCH;
        public string DLCH;
        public string Band;
        public string OLVL;
        public string ILVL;
    }
    public enum MessageType
    {
        LOG_WARNING,
        LOG_ERROR,
        LOG_NORMAL,
        LOG_IGNORE
    }

    public struct backup_parameter
    {
        public string NVdefinition;
        public string SaveAdd;
    }
}
