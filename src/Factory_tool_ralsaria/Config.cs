/*
 * Keeps a station's settings as public fields so that LoadConfig can match each one by reflection
 * to a child of the XML root. Only bool and string fields are loaded; the int and array fields
 * keep their defaults until other code sets them.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Factory_tool_ralsaria
{
    /// <summary>
    /// The station settings. LoadConfig fills each field from the element of the same name in
    /// config\Config.xml; the band arrays are filled by the form from its band tree.
    /// </summary>
    public class Config
    {
        public string Config_Name = "";
        public string Station_name = "";
        public string Station_ordername = "";
        public string Save_Path = "";
        public string Flag_Write = "";
        public string Callbox_name = "";
        public string Callbox_address = "";
        public string Callbox_port = "0";
        public string PowerSupply_address = "";
        public string PowerSupply_port = "0";
        public string WCN_name = "";
        public string WCN_IP = "";
        public string m_strSever = "";
        public string m_strUser = "";
        public string m_strPassword = "";
        public string m_strDatabase = "";

        public bool Database_enable;
        public bool Current_enable;
        public bool Auto_Enable;
        public bool LoopTest_Enable;
        public bool Fail_Stop;
        public bool Enable_Remote_Save;
        public bool Aging_Enable;
        public bool Callbox_enable;
        public bool WCN_enable;
        public bool Phone_PSNRead_enable;
        public bool Phone_IMEIRead_enable;
        public bool Phone_MEIDRead_enable;

        /// <summary>
        /// One band count per technology, in the order CurrentTest indexes them: GSM, WCDMA, LTE,
        /// CDMA, TDSCDMA. num[i] must not exceed the length of that technology's band, channel and
        /// limit arrays.
        /// </summary>
        public Int32[] num = new Int32[5];
        public int bands_run;
        public string[] gsm_band, wcdma_band, lte_band, cdma_band, tdscdma_band;
        public int[] gsm_chan, wcdma_chan, lte_chan, cdma_chan, tdscdma_chan;
        public string[] gsm_spc, wcdma_spc, lte_spc, cdma_spc, tdscdma_spc;

        public void LoadConfig()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // The path hangs off the current directory, not the program's folder, and a missing
            // file or bad XML throws out of LoadConfig.
            doc.Load(Environment.CurrentDirectory + "\\config\\Config.xml");
            foreach (FieldInfo field in GetType().GetFields())
            {
                XmlNode node = doc.DocumentElement.SelectSingleNode(field.Name);
                if (node == null)
                    continue;
                // Only the exact text True sets a flag; true, 1 or anything else gives false.
                if (field.FieldType == typeof(bool))
                    field.SetValue(this, node.InnerText.Trim() == "True");
                else if (field.FieldType == typeof(string))
                    field.SetValue(this, node.InnerText.Trim());
            }
        }
    }
}
