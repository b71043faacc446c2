/*
 * Wraps the SqlMethod_net database calls behind string-based methods. Each string argument is
 * converted to an sbyte array before the call, and fixed-size sbyte buffers filled by the call are
 * converted back to strings. ConnectToSql sets the shared isConnected flag and ReleaseConnect
 * clears it, while CheckUserPSW records its outcome in isUserOK. Most calls treat a return code of
 * 0 as success. The write methods catch exceptions without rethrowing and report the outcome as a
 * bool.
 */
using System;
using System.Collections.Generic;
using Factory_tool_ralsaria;
namespace DataBaseHelper
{
    public class DbHerlpClass
    {
        /// <summary>
        /// Only ConnectToSql and ReleaseConnect write this flag, and no other method here reads it
        /// before calling the database.
        /// </summary>
        public bool isConnected = false;
        bool isUserOK;
        public bool IsUserOK
        {
            get { return isUserOK; }
        }

        public void ReleaseConnect()
        {
            SqlMethod_net.SqlReleaseConnect();
            // The flag is cleared after the release call, whatever that call did.
            isConnected = false;
        }
        public bool ConnectToSql(string m_strSever, string m_strUser, string m_strPassword, string m_strDatabase)
        {
            bool bResult =false;
            try
            {
                   // SqlConnect takes user, password, server and database in that order, which
                   // differs from this method's parameter order with the server first.
                   bResult = SqlMethod_net.SqlConnect(
                                              MyConvertion.StringToSbyteArray(m_strUser),
                                              MyConvertion.StringToSbyteArray(m_strPassword),
                                              MyConvertion.StringToSbyteArray(m_strSever),
                                              MyConvertion.StringToSbyteArray(m_strDatabase)
                                              );
                   isConnected = bResult;
            }
            catch
            {
                // An exception from the conversions or the connect call is reported as not
                // connected rather than propagated.
                isConnected = false;
                return false;
            }
            return bResult;
        }

        public string GetLineNumber()
        {
            // The line is read into a 128-sbyte buffer, and a nonzero result code leaves the
            // returned string empty.
            sbyte[] buffer = new sbyte[128];
            string LineNumber = "";
            int nResult = SqlMethod_net.SqlGetLine(buffer);
            if (nResult == 0)
            {
                LineNumber = MyConvertion.SbyteArrayToString(buffer);
            }
            return LineNumber;
        }
        public string GetHostName()
        {
            sbyte[] buffer = new sbyte[128];
            string HostString = "";
            // Unlike SqlGetLine, this call reports success as a bool rather than as a 0 code.
            bool ResultHostName = SqlMethod_net.GetHostName(buffer);
            if (ResultHostName == true)
            {
                HostString = MyConvertion.SbyteArrayToString(buffer);
            }
            return HostString;
        }
        public string GetHostName_Ass(string host)
        {
            sbyte[] HostIp = new sbyte[128];
            sbyte[] HostName = new sbyte[128];
            int len=0;
            // HostIp and len are filled by the call but discarded, and its return value is not
            // checked before HostName is converted.
            SqlMethod_net.SqlGetLineInfo(MyConvertion.StringToSbyteArray(host), HostIp,HostName,ref len);
            return MyConvertion.SbyteArrayToString(HostName);
        }
        public void GetOrederItemsFromServer(string OrderName, ref string SWVersion)
        {
            WO_STRUCT wostruct = new WO_STRUCT();
            // The structure is cleared before the read so that fields the call does not fill hold
            // cleared values.
            wostruct.Clear();
            int nResult = SqlMethod_net.SqlReadWOItems(MyConvertion.StringToSbyteArray(OrderName),  ref wostruct);
            SWVersion = "";
            byte tempbyte;
            // Each sbyte is cast to byte so that negative values map to U+0080 to U+00FF; for
            // example, sbyte -23 becomes byte 233 and yields "é".
            foreach (sbyte tempChar in wostruct.SwVersion)
            {
                tempbyte = (byte)tempChar;
                SWVersion += Char.ConvertFromUtf32(tempbyte);
            }
            // This strips every NUL from the buffer, including trailing padding, so "V1" followed
            // by zeros becomes "V1".
            SWVersion = SWVersion.Replace("\0", "");
        }
        public void GetFpOrederItemsFromServer(string OrderName, ref string SWVersion)
        {
            FPWO_STRUCT wostruct = new FPWO_STRUCT();
            wostruct.Clear();
            // This mirrors GetOrederItemsFromServer but reads the FPWO_STRUCT through
            // SqlReadFpWOItems.
            int nResult = SqlMethod_net.SqlReadFpWOItems(MyConvertion.StringToSbyteArray(OrderName), ref wostruct);
            SWVersion = "";
            byte tempbyte;
            foreach (sbyte tempChar in wostruct.SwVersion)
            {
                tempbyte = (byte)tempChar;
                SWVersion += Char.ConvertFromUtf32(tempbyte);
            }
            SWVersion = SWVersion.Replace("\0", "");
        }
        public bool CheckBeforeStation(string m_strBarcode, int nByItem, ONLINE_STATION station)
        {
            bool bResult = false;
            int nResult = 0;
            // Only the call's return code decides the result, and the value written to nResult is
            // not used. The station enum is passed as its int value.
            int resultSQL = SqlMethod_net.SqlCheckForeByItem(MyConvertion.StringToSbyteArray(m_strBarcode), nByItem, (int)station, ref nResult);
            if (resultSQL == 0)
            {
                bResult = true;
            }
            else
            {
                bResult = false;
            }
            return bResult;
        }

        public bool WriteCftStruct(string sn, CFTRESULT_STRUCT cftStruct, string line)
        {
            int nReturn = -1;
            try
            {
                // nReturn stays -1 if the conversion or the call throws, so an exception yields
                // false.
                nReturn = SqlMethod_net.SqlWriteCftResult(MyConvertion.StringToSbyteArray(sn), cftStruct, MyConvertion.StringToSbyteArray(line));
            }
            catch (Exception ex)
            {
            }
            return (nReturn == 0);
        }
        public bool WriteCftStruct_coupling(string sn, CFTRESULT_STRUCT cftStruct, string line)
        {
            int nReturn = -1;
            try
            {
                nReturn = SqlMethod_net.SqlWriteCouplingResult(MyConvertion.StringToSbyteArray(sn), cftStruct, MyConvertion.StringToSbyteArray(line));
                  // The statistic row is written only after the result row succeeds.
                  if (nReturn!=0)
                      return false;   
                
                // The statistic call's return value is ignored. If it throws, nReturn is already
                // 0, so the method still returns true.
                SqlMethod_net.SqlWriteCouplingResultStatistic(MyConvertion.StringToSbyteArray(sn), cftStruct, MyConvertion.StringToSbyteArray(line));

            }
            catch (Exception ex)
            {
                
            }
            return (nReturn == 0);
        }
        public bool WriteCftStruct_GPS(string sn, WBGFRESULT_STRUCT wbgfresult)
        {
            int nReturn = -1;
            try
            {
                // Unlike the other writers, this call takes no line argument.
                nReturn = SqlMethod_net.SqlWriteWBGFResult(MyConvertion.StringToSbyteArray(sn), wbgfresult);

            }
            catch (Exception ex)
            {
            }
            return (nReturn == 0);
        }
        public bool WriteCftStruct_Current(string sn,string flag, CURRENTINFO_STRUCT Cft, string line)
        {
            int nReturn = -1;
            try
            {
                // flag is passed between the serial number and the structure. As in the coupling
                // writer, the statistic is written only after this call returns 0.
                nReturn = SqlMethod_net.SqlWriteCurrentStruct(MyConvertion.StringToSbyteArray(sn),MyConvertion.StringToSbyteArray(flag), Cft, MyConvertion.StringToSbyteArray(line));

                if (nReturn != 0)
                    return false;
                SqlMethod_net.SqlWriteCurrentStatistic(MyConvertion.StringToSbyteArray(sn), MyConvertion.StringToSbyteArray(flag), Cft, MyConvertion.StringToSbyteArray(line));

            }
            catch (Exception ex)
            {
            }
            return (nReturn == 0);
        }
        public bool WriteCftStructStatistic(string sn, CFTRESULT_STRUCT cftStruct, string line)
        {
            int nReturn = -1;
            try
            {
                // This writes only the statistic record. Use WriteCftStruct for the result record.
                nReturn = SqlMethod_net.SqlWriteCftResultStatistic(MyConvertion.StringToSbyteArray(sn), cftStruct, MyConvertion.StringToSbyteArray(line));
            }
            catch (Exception ex)
            {
               
            }
            return (nReturn == 0);
        }
        public void GetCftStatic(string szHostName, string szLine, string szWorkOrder, string szBeginTime, string szEndTime, bool[] bSpecItems, ref Int64 nTotalCount, ref Int64 nPassCount)
        {
            // The counts come back through the ref parameters. bSpecItems is passed through
            // unchanged, and the call's result is not returned.
            SqlMethod_net.SqlGetCftStatistic(MyConvertion.StringToSbyteArray(szHostName), MyConvertion.StringToSbyteArray(szLine),
                MyConvertion.StringToSbyteArray(szWorkOrder), MyConvertion.StringToSbyteArray(szBeginTime), MyConvertion.StringToSbyteArray(szEndTime),
                bSpecItems, ref nTotalCount, ref nPassCount);
        }
        public void GetWirelessStatic(string szHostName, string szLine, string szWorkOrder, string szBeginTime, string szEndTime, bool[] bSpecItems, ref Int64 nTotalCount, ref Int64 nPassCount)
        {
            // The wireless counts come from the coupling statistic call and use the same argument
            // layout as GetCftStatic.
            SqlMethod_net.SqlGetCouplingStatistic(MyConvertion.StringToSbyteArray(szHostName), MyConvertion.StringToSbyteArray(szLine),
                MyConvertion.StringToSbyteArray(szWorkOrder), MyConvertion.StringToSbyteArray(szBeginTime), MyConvertion.StringToSbyteArray(szEndTime),
                bSpecItems, ref nTotalCount, ref nPassCount);
        }
        public bool CheckUserPSW(string user,string psw,ref int level)
        {
            // level is reset first so that a failed lookup does not leave a caller's old value in
            // place.
            level = 0;
            bool checkResult = false;
            sbyte[] UserPswFromServer = new sbyte[30];
            // This 30-sbyte output buffer is filled by the call but never read.
            sbyte[] empty = new sbyte[30];
            int SQLResult = SqlMethod_net.SqlGetUser(MyConvertion.StringToSbyteArray(user),UserPswFromServer, ref level,empty);
            if (SQLResult == 0)
            {
                // The password is compared as an exact, case-sensitive string against the
                // converted 30-sbyte server buffer.
                if ( psw == MyConvertion.SbyteArrayToString(UserPswFromServer))
                    checkResult = true;
            }
            // Every call overwrites isUserOK, so a failed check clears an earlier success.
            isUserOK = checkResult;
            return checkResult;
        }

        public string GetOrederNameFromServer()
        {
            int nResult = 0;
            sbyte[] OrederNameFromServer = new sbyte[40];
            string SaveString_Order="";
            string WOName = "";
            // The loop keeps fetching names until SqlGetNextWOName returns nonzero. Each name is
            // followed by a comma, so two orders A and B give "A,B," and no orders give an empty
            // string.
            while (nResult == 0)
            {
                nResult = SqlMethod_net.SqlGetNextWOName(OrederNameFromServer, 1);
                if (0 == nResult)
                {
                    WOName = MyConvertion.SbyteArrayToString(OrederNameFromServer);
                    // Everything from the first NUL onward is cut off, so a name shorter than the
                    // reused 40-sbyte buffer keeps no padding.
                    if (!(WOName.IndexOf('\0') == -1))
                    {
                        WOName = WOName.Remove(WOName.IndexOf('\0'));
                    }
                    SaveString_Order += WOName + ",";
                }
            }
            return SaveString_Order;
        }
        public string GetFpOrederNameFromServer()
        {
            int nResult = 0;
            sbyte[] OrederNameFromServer = new sbyte[40];
            string SaveString_Order = "";
            string WOName = "";
            while (nResult == 0)
            {
                nResult = SqlMethod_net.SqlGetNextFpWOName(OrederNameFromServer, 1);
                if (0 == nResult)
                {
                    WOName = MyConvertion.SbyteArrayToString(OrederNameFromServer);
                    // Here the converted name is appended as is, without the NUL trimming that
                    // GetOrederNameFromServer applies.
                    SaveString_Order += WOName + ",";
                }
            }
            return SaveString_Order;
        }
    }
}
