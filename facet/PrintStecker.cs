/*
 * Prints one visitor label through the bpac Document API. It opens a template and fills whichever
 * named text objects the template contains with entry time, ID, name, mask, temperature, terminal
 * serial and an admit or refuse sign, then prints a single copy. A missing ID or name is replaced
 * by an unregistered marker. entry must be at least 19 characters long, since only that prefix is
 * printed and Substring throws on shorter text.
 */
using bpac;
using System;
using System.Windows.Forms;

namespace facet
{
    class PrintStecker
    {

        public void print(string entry, string ID, string name, double temp, string chkMask, string serialNo, bool permit)
        {
            string bpacFile = Properties.Settings.Default.print_directry;

            //入場日時
            string sEntryDate = entry.Substring(0, 19);
            string sId = "";
            string sName = "";
            string sTemp = "";
            // One decimal place, e.g. 36.57 prints as 36.6.
            sTemp = temp.ToString("F1");
            string sMask = "";

            string admission = Properties.Settings.Default.printAdmission;

            string notAdmission = Properties.Settings.Default.printNotAdmission;

            // The setting is appended to the install directory with no separator added, so it must
            // begin with one.
            string path = System.Environment.GetEnvironmentVariable("BPACINSTALLDIR") + bpacFile;
            //ID割り出し
            if (string.IsNullOrEmpty(ID))
            {
                sId = "未登録";
            }
            else
            {
                sId = ID;
            }
            if (string.IsNullOrEmpty(name))
            {
                sName = "未登録者";
            }
            else
            {
                sName = name;
            }
            //マスク有無の割り出し
            if (chkMask == "Wear")
            {
                sMask = "有";
            }
            else
            {
                sMask = "無";
            }
            string tNumber = serialNo;

            Document doc = new Document();

            //ラベル印刷の処理
            if (doc.Open(path))
            {
                try
                {

                    // Each field is optional in the template; objects it lacks are skipped.
                    if (doc.GetObject("entryDate") != null)
                    {
                        doc.GetObject("entryDate").Text = sEntryDate;
                    }
                    if (doc.GetObject("id") != null)
                    {
                        doc.GetObject("id").Text = sId;
                    }
                    if (doc.GetObject("name") != null)
                    {
                        doc.GetObject("name").Text = sName;
                    }
                    if (doc.GetObject("mask") != null)
                    {
                        doc.GetObject("mask").Text = sMask;
                    }
                    if (doc.GetObject("temp") != null)
                    {
                        doc.GetObject("temp").Text = sTemp;
                    }
                    if (doc.GetObject("TerminalNum") != null)
                    {
                        doc.GetObject("TerminalNum").Text = tNumber;
                    }
                    if (doc.GetObject("sign") != null)
                    {
                        if (permit)
                        {
                            doc.GetObject("sign").Text = admission;
                        }
                        else
                        {
                            doc.GetObject("sign").Text = notAdmission;

                        }
                    }

                    // Prints one copy; the document is closed below however printing ends.
                    doc.StartPrint("", PrintOptionConstants.bpoDefault);
                    doc.PrintOut(1, PrintOptionConstants.bpoDefault);
                    doc.EndPrint();

                }
                catch (NullReferenceException ex)
                {
                    Console.WriteLine(ex);
                }
                finally
                {
                    doc.Close();
                }

            }
            else
            {
                // When the template cannot be opened, nothing is printed and the user sees only
                // this message.
                MessageBox.Show("プリンター設定の接続に失敗しました");
            }

        }
    }
}
