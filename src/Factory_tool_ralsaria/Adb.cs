/*
 * Runs adb.exe as child processes for a Ralsaria form, and reports progress and error codes
 * through that form's log and error display. FindADBDevice repeatedly runs "adb devices" until a
 * device line appears or the attempts run out. Send_CMD and Send_CMD_Output start adb with
 * asynchronous output reading and poll every 1.5 s for the output handler to collect lines and
 * signal end of stream. Both share AdbResponseData and AdbResponseDone, so two such calls running
 * at once would mix their output. AdbCmd starts a command and returns at once, while AdbPush and
 * AdbPull block until adb exits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace Factory_tool_ralsaria
{
    public class Adb
    {
 
        protected Ralsaria m_form;

        /// <summary>
        /// Holds the stdout lines of the current Send_CMD or Send_CMD_Output process, joined
        /// without separators. Each of those methods clears it before starting adb.
        /// </summary>
        private string AdbResponseData = "";
        /// <summary>
        /// Set from the output handler's thread when the stream ends, and read by the polling loops
        /// on the calling thread.
        /// </summary>
        private Boolean AdbResponseDone = false;

        public Adb(Ralsaria rf_form)
            : base()
        {
            m_form = rf_form;
        }

        /// <summary>
        /// TimeOut counts attempts, not seconds. Each failed attempt costs one adb run plus a 1 s
        /// sleep. Returns true only when the line straight after the header contains "device".
        /// </summary>
        public bool FindADBDevice(int TimeOut=60)
        {
            int tryCount = 0;
            m_form.AddStringtoLog("Finding ADB Device .........", MessageType.LOG_NORMAL);
            try
            {
                string mStr;
                Process p;

                m_form.AddStringtoLog("Searching ADB Device.", MessageType.LOG_NORMAL);
                do
                {
                    p = new Process();
                    p.StartInfo.FileName = "adb.exe";
                    p.StartInfo.Arguments = "devices";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.Start();


                    // Skips adb's startup chatter until the header line appears. A null line means
                    // the output ended without a header, which is treated as a failure.
                    do
                    {
                        try
                        {
                            mStr = p.StandardOutput.ReadLine();
                        }
                        catch
                        {
                            m_form.AddStringtoLog("ADB: Failed to get device list - EXCEPTION", MessageType.LOG_ERROR);
                            m_form.ShowErrorCode("Port-ADB");
                            return false;
                        }

                        if (mStr == null)
                        {
                            m_form.AddStringtoLog("ADB: Devices Command not identified " + mStr, MessageType.LOG_ERROR);
                            m_form.ShowErrorCode("Port-ADB");
                            return false;
                        }

                    } while (!mStr.Contains("List of devices attached"));
                    // Only the first line after the header is examined. If the stream has already
                    // ended here, mStr is null, and the Contains call below throws into the outer
                    // catch, which logs and reports "Port-ADB".
                    mStr = p.StandardOutput.ReadLine();
                    p.WaitForExit();
                    p.Close();

                    // This is a substring test. For example, "emulator-5554\tdevice" ends the
                    // search, while "emulator-5554\toffline" leads to another attempt.
                    if (mStr.Contains("device"))
                    {
                        break;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(1000);
                        m_form.AddStringtoLog("Trying get ADB TryCount=" + tryCount, MessageType.LOG_WARNING);
                    }
                } while ((!mStr.Contains("device")) && (++tryCount < TimeOut));
                if (mStr.Contains("device"))
                {
                    m_form.AddStringtoLog("ADB " + mStr + " found", MessageType.LOG_NORMAL);
                }
                else
                {
                    // After the last attempt, the last line read picks the error code: "ADB-off"
                    // for an offline device, and "Port-ADB" for anything else.
                    if (mStr.Contains("offline"))
                    {
                        m_form.AddStringtoLog("ADB device offline", MessageType.LOG_ERROR);
                        m_form.ShowErrorCode("ADB-off");
                        return false;
                    }
                    else
                    {
                        m_form.AddStringtoLog("ADB device not found", MessageType.LOG_ERROR);
                        m_form.ShowErrorCode("Port-ADB");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                m_form.AddStringtoLog(ex.ToString(), MessageType.LOG_ERROR);
                m_form.ShowErrorCode("Port-ADB");
                return false;
            }
            finally
            {
                
            }
            m_form.AddStringtoLog("FindADB Device PASS!", MessageType.LOG_NORMAL);
            return true;
        }

        /// <summary>
        /// Returns as soon as adb starts. The caller gets no output, no exit status and no wait.
        /// </summary>
        public void AdbCmd(string cmd)
        {
            m_form.AddStringtoLog("Send ADB command " + cmd, MessageType.LOG_NORMAL);
            Process p = new Process();
            p.StartInfo.FileName = "adb.exe";
            p.StartInfo.Arguments = cmd;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.Start();
            // Its output is read and dropped, so a long one can't fill the pipe and block it.
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
        }

        /// <summary>
        /// Drains stdout before WaitForExit so adb cannot block on a full pipe. The stderr stream
        /// is redirected but not read. The result is true whatever adb did.
        /// </summary>
        private bool AdbPush(string filename,string path)
        {
            Process p = new Process();
            p.StartInfo.FileName = "adb.exe";
            // Filename and path are joined without quotes, so a value containing spaces becomes
            // several adb arguments.
            p.StartInfo.Arguments = "push " + filename + " " + path;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.Start();
            p.StandardOutput.ReadToEnd();

            p.WaitForExit();
            return true;
        }

        public bool AdbPull(string filename, string path)
        {
            Process p = new Process();
            p.StartInfo.FileName = "adb.exe";
            p.StartInfo.Arguments = "pull " + filename + " " + path;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.Start();
            p.StandardOutput.ReadToEnd();

            p.WaitForExit();
            // Success means adb's exit code is 0. The output text is not checked.
            return p.ExitCode == 0;
        }

        /// <summary>
        /// The collected response is lowercased before matching, so output and Error only match
        /// when they are lowercase. The default output "" matches any response. A response that
        /// contains neither output nor Error is never decided early, so the call waits out the full
        /// timeout and returns false.
        /// </summary>
        public bool Send_CMD(string Command, string output = "", string Error = "fail")
        {
            AdbResponseData = "";
            AdbResponseDone = false;
            m_form.AddStringtoLog("Send ADB command " + Command, MessageType.LOG_NORMAL);
            Process p = new Process();
            p.StartInfo.FileName = "adb.exe";
            p.StartInfo.Arguments = Command;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.CreateNoWindow = true;
            p.Start();
            // The handler is attached before BeginOutputReadLine starts asynchronous reading, so
            // no line is lost.
            p.OutputDataReceived += new DataReceivedEventHandler(ADB_OutputDataReceived);
            p.BeginOutputReadLine();
            int sendtime = 0;
            // Checks at most 10 times, 1.5 s apart, which is roughly 15 s in all. A response that
            // arrives after the tenth check is ignored.
            do
            {
                if (AdbResponseDone)
                {
                    // Error is tested in both branches. A response containing both the expected
                    // text and "fail" therefore counts as a failure.
                    if ((AdbResponseData.ToLower().Contains(output) == true) && (AdbResponseData.ToLower().Contains(Error) == false))
                    {
                        m_form.AddStringtoLog("Send command pass. return = " + AdbResponseData, MessageType.LOG_NORMAL);
                        p.Close();
                        return true;
                    }
                    else if (AdbResponseData.ToLower().Contains(Error))
                    {
                        m_form.AddStringtoLog("Send command fail. return = " + AdbResponseData, MessageType.LOG_ERROR);
                        p.Close();
                        return false;
                    }
                    
                }
                
              m_form.AddStringtoLog("Send command ongoing,Duration = "+sendtime.ToString(), MessageType.LOG_NORMAL);
                m_form.AddStringtoLog("return = " + AdbResponseData, MessageType.LOG_NORMAL);
                System.Threading.Thread.Sleep(1500);
            } while (++sendtime < 10) ;
            // The loop only exits with sendtime at 10, so this branch always runs once polling
            // ends.
            if (sendtime >= 10)
            {
                m_form.AddStringtoLog("Send command overtime. return = " + AdbResponseData, MessageType.LOG_ERROR);
                p.Close();
                return false;
            }
            return true;
        }


        /// <summary>
        /// Gives back all stdout text once the stream ends, with no pass/fail matching. Lines are
        /// concatenated without newlines. On timeout, output stays "" and the result is false.
        /// </summary>
        public bool Send_CMD_Output(string Command, ref string output)
        {
            output = "";
            AdbResponseData = "";
            AdbResponseDone = false;
            m_form.AddStringtoLog("Send ADB command " + Command, MessageType.LOG_NORMAL);
            Process p = new Process();
            p.StartInfo.FileName = "adb.exe";
            p.StartInfo.Arguments = Command;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.CreateNoWindow = true;
            p.Start();
            p.OutputDataReceived += new DataReceivedEventHandler(ADB_OutputDataReceived);
            p.BeginOutputReadLine();
            int sendtime = 0;
            do
            {
                if (AdbResponseDone)
                {
                    output = AdbResponseData;
                    m_form.AddStringtoLog("Send command pass. return = " + output, MessageType.LOG_NORMAL);
                    p.Close();
                    return true;
                }

                m_form.AddStringtoLog("Send command ongoing,Duration = " + sendtime.ToString(), MessageType.LOG_NORMAL);
                m_form.AddStringtoLog("return = " + AdbResponseData, MessageType.LOG_NORMAL);
                System.Threading.Thread.Sleep(1500);
            } while (++sendtime < 10);
            if (sendtime >= 10)
            {
                m_form.AddStringtoLog("Send command overtime. return = " + AdbResponseData, MessageType.LOG_ERROR);
                p.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on a thread-pool thread for each line. Non-empty lines are appended and empty ones
        /// are dropped.
        /// </summary>
        private void ADB_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (!String.IsNullOrEmpty(e.Data))
            {
                AdbResponseData = AdbResponseData + e.Data;
            }
            // A null Data is how asynchronous reading signals that stdout has closed. It is the
            // only event that releases the polling loops before their timeout.
            if(e.Data == null)
            {
                AdbResponseDone = true;
            }
        }
    }
}
