/*
 * Lets the user edit a game's language and settings files through a form, then starts the game. On
 * load the form checks that it sits beside the game executable, fills the controls from
 * gamelanguage.txt and settings.txt, and creates either file with defaults if it is missing. Any
 * later change to a control clears the IsSave flag. Saving writes the language ID and rewrites the
 * matching lines of settings.txt in place, keeping every other line. Starting the game saves first
 * when IsSave is false, then runs whichever executable is present.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using LIMBO_Setting.Properties;

namespace LIMBO_Setting
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Both paths are relative, so they resolve against the current working directory, the same
        /// directory the executable checks use.
        /// </summary>
        private string strLangFileName = "gamelanguage.txt";
        private string strSettingFileName = "settings.txt";

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the languages are bound first, settings.txt is created if needed and
        /// parsed, and only then are the change handlers attached.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The form closes at once if neither game executable is present, so none of the
            // controls are filled.
            if (!File.Exists("limbo.exe") && !File.Exists("limbo_lang.exe"))
            {
                MessageBox.Show("请将本程序放到游戏目录下运行！" + Environment.NewLine + Environment.NewLine + "即目录下存在游戏主程序：limbo.exe", "提示");
                Close();
                return;
            }

            InitLanguageCombox();

            // A missing settings.txt is filled from the embedded settings resource, so the parse
            // below always has a file to read.
            if (!File.Exists(strSettingFileName))
            {
                StreamWriter sw = new StreamWriter(strSettingFileName, false, Encoding.Default);
                sw.Write(Resources.settings);
                sw.Flush();
                sw.Close();
            }

            using (StreamReader sr = new StreamReader(strSettingFileName))
            {
                string str;
                int count = 0;

                while ((str = sr.ReadLine()) != null)
                {
                    // Each test matches the key anywhere in the line. The WASD box is checked when
                    // the up2 line is not commented out with "#". The other boxes are checked when
                    // their line contains "true".
                    if (str.Contains("up2"))
                    {
                        checkBoxDirectInput.Checked = !str.Contains("#");
                        if (count++ == 6) break;
                    }

                    if (str.Contains("vibration"))
                    {
                        checkBoxVibration.Checked = str.Contains("true");
                        if (count++ == 6) break;
                    }

                    if (str.Contains("backbufferheight") && str.Contains("="))
                    {
                        // Expects "key = value"; a line without "=" is skipped. For "backbufferheight = 720",
                        // Split gives " 720", and Trim makes it "720", which matches a list item.
                        cbBoxBackbufferheight.SelectedItem = str.Split('=')[1].Trim();
                        if (count++ == 6) break;
                    }

                    if (str.Contains("windowedmode"))
                    {
                        checkBoxWindowedMode.Checked = str.Contains("true");
                        if (count++ == 6) break;
                    }

                    if (str.Contains("use30hz"))
                    {
                        checkBoxUse30hz.Checked = str.Contains("true");
                        if (count++ == 6) break;
                    }

                    if (str.Contains("use8bitrender"))
                    {
                        checkBoxUse8bitrender.Checked = str.Contains("true");
                        if (count++ == 6) break;
                    }
                }

                sr.Close();
            }

            // The handlers are attached only after the controls are filled, so loading the values
            // does not fire them.
            cbBoxLang.SelectedIndexChanged += SelectedChanged;
            checkBoxDirectInput.CheckedChanged += SelectedChanged;
            checkBoxVibration.CheckedChanged += SelectedChanged;
            cbBoxBackbufferheight.SelectedIndexChanged += SelectedChanged;
            checkBoxWindowedMode.CheckedChanged += SelectedChanged;
            checkBoxUse30hz.CheckedChanged += SelectedChanged;
            checkBoxUse8bitrender.CheckedChanged += SelectedChanged;
        }

        /// <summary>
        /// Any edit marks the settings as unsaved, which makes btnStart_Click save before
        /// launching.
        /// </summary>
        private void SelectedChanged(object sender, EventArgs e)
        {
            IsSave = false;
        }

        private void InitLanguageCombox()
        {
            DataTable dtInfo = new DataTable();
            dtInfo.Columns.Add("ID", typeof(string));
            dtInfo.Columns.Add("Name", typeof(string));

            DataRow row;

            // The verbatim literal holds one "display name, spaces, ID" entry per source line,
            // with entries separated by a comma and a line break.
            string strLang = @"土耳其语 turkish,
                               巴西语   brazilian,
                               波兰语   polish,
                               俄语     russian,
                               葡萄牙语 portuguese,
                               简体中文 schinese,
                               繁体中文 tchinese,
                               韩语     koreana,
                               意大利语 italian,
                               西班牙语 spanish,
                               法语     french,
                               德语     german,
                               日语     japanese,
                               英语     english";

            // The separator is the comma plus CRLF inside the literal. Indentation stays at the
            // start of each entry until the split on spaces below removes it.
            string[] strLangEntries = strLang.Split(new string[] {",\r\n"}, StringSplitOptions.RemoveEmptyEntries);

            foreach (string str in strLangEntries)
            {
                row = dtInfo.NewRow();
                // For example, the entry "   巴西语   brazilian" splits into ["巴西语", "brazilian"].
                // The name is shown in the list, and the ID is the stored value.
                string[] strNameAndId = str.Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries);
                row["Name"] = strNameAndId[0];
                row["ID"] = strNameAndId[1];
                dtInfo.Rows.Add(row);
            }

            // IDs are matched exactly, case included.
            dtInfo.CaseSensitive = true;
            // The primary key on ID is what lets Rows.Find below look up a language by its ID.
            dtInfo.PrimaryKey = new DataColumn[] {dtInfo.Columns["ID"]};

            cbBoxLang.DisplayMember = "Name";
            cbBoxLang.ValueMember = "ID";
            cbBoxLang.DataSource = dtInfo;

            //检测是否存在配置文件，存在就读取文件中的配置，不存在就保存默认配置
            if (File.Exists(strLangFileName))
            {
                using (StreamReader sr = new StreamReader(strLangFileName))
                {
                    string str;

                    // Every line is applied in turn, so the last line of the file decides the
                    // selection.
                    while ((str = sr.ReadLine()) != null)
                    {
                        // Only an ID in the list is selected; any other line selects english.
                        if (dtInfo.Rows.Find(str) != null)
                        {
                            cbBoxLang.SelectedValue = str;
                        }
                        else
                        {
                            cbBoxLang.SelectedValue = "english";
                        }
                    }
                }
            }
            else
            {
                // A missing language file is created holding "english", and the list selects it to
                // match.
                string content = "english";

                StreamWriter sw = new StreamWriter(strLangFileName, false, Encoding.Default);
                sw.Write(content);
                sw.Flush();
                sw.Close();
                cbBoxLang.SelectedValue = content;
            }
        }

        /// <summary>
        /// Any exception, such as no selected language or height, is caught and shown in a message
        /// box. In that case IsSave stays false.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string langSelected = cbBoxLang.SelectedValue.ToString();

                // FileMode.Create truncates any existing file, so the file holds only the selected
                // ID.
                using (FileStream fs = new FileStream(strLangFileName, FileMode.Create))
                {
                    byte[] bits = Encoding.Default.GetBytes(langSelected);
                    fs.Write(bits, 0, langSelected.Length);
                    fs.Flush();
                    fs.Close();
                }

                // settings.txt is rewritten only if it exists. If it does not, IsSave stays false,
                // and the next start tries to save again.
                if (File.Exists(strSettingFileName))
                {
                    List<string> settings = ReadTextFileToList(strSettingFileName);

                    for (int i = 0; i < settings.Count; i++)
                    {
                        // The WASD box toggles four lines together, up2, down2, left2 and right2.
                        // Each one is written with a leading "#" when the box is cleared, and
                        // without it when the box is checked.
                        if (settings[i].Contains("up2"))
                        {
                            if (checkBoxDirectInput.Checked)
                            {
                                settings[i] = "up2     = \"W\"";
                            }
                            else
                            {
                                settings[i] = "#up2     = \"W\"";
                            }
                        }

                        if (settings[i].Contains("down2"))
                        {
                            if (checkBoxDirectInput.Checked)
                            {
                                settings[i] = "down2   = \"S\"";
                            }
                            else
                            {
                                settings[i] = "#down2   = \"S\"";
                            }
                        }

                        if (settings[i].Contains("left2"))
                        {
                            if (checkBoxDirectInput.Checked)
                            {
                                settings[i] = "left2   = \"A\"";
                            }
                            else
                            {
                                settings[i] = "#left2   = \"A\"";
                            }
                        }

                        if (settings[i].Contains("right2"))
                        {
                            if (checkBoxDirectInput.Checked)
                            {
                                settings[i] = "right2  = \"D\"";
                            }
                            else
                            {
                                settings[i] = "#right2  = \"D\"";
                            }
                        }

                        if (settings[i].Contains("vibration"))
                        {
                            // For example, a checked box gives "True", which ToLower turns into
                            // "vibration = true". That is the same "true" the load parser looks
                            // for.
                            settings[i] = "vibration = " + checkBoxVibration.Checked.ToString().ToLower();
                        }

                        if (settings[i].Contains("backbufferheight"))
                        {
                            // Each matching line is replaced whole, so any extra text or comment
                            // on that line is lost. Lines that match no key are left unchanged.
                            settings[i] = "backbufferheight = " + cbBoxBackbufferheight.SelectedItem.ToString();
                        }

                        if (settings[i].Contains("windowedmode"))
                        {
                            settings[i] = "windowedmode = " + checkBoxWindowedMode.Checked.ToString().ToLower();
                        }

                        if (settings[i].Contains("use30hz"))
                        {
                            settings[i] = "use30hz = " + checkBoxUse30hz.Checked.ToString().ToLower();
                        }

                        if (settings[i].Contains("use8bitrender"))
                        {
                            settings[i] = "use8bitrender = " + checkBoxUse8bitrender.Checked.ToString().ToLower();
                        }
                    }

                    // The whole file is written back only after every line has been processed.
                    WriteListToTextFile(settings, strSettingFileName);
                    IsSave = true;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// A save attempt runs here only when there are unsaved changes. The game is launched even
        /// if that save fails.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (!IsSave)
            {
                btnSave_Click(null, null);
            }

            string langSelected = cbBoxLang.SelectedValue.ToString();

            // limbo.exe is tried first and is started with no arguments. The selected language is
            // passed only to limbo_lang.exe, as "lng>" plus the ID, for example "lng>schinese".
            if (File.Exists("limbo.exe"))
            {
                Process pro = new Process();
                pro.StartInfo.FileName = "limbo.exe";
                pro.Start();
                // Close releases this process handle. It does not stop the game that was started.
                pro.Close();
            }
            else if (File.Exists("limbo_lang.exe"))
            {
                Process pro = new Process();
                pro.StartInfo.FileName = "limbo_lang.exe";
                pro.StartInfo.Arguments = "lng>" + langSelected;
                pro.Start();
                pro.Close();
            }
            else
            {
                MessageBox.Show("在当前目录下找不到游戏主程序文件：\r\nlimbo.exe，limbo_lang.exe", "提示");
            }
        }

        /// <summary>
        /// Returns the lines of the file without their line endings, in file order. An empty file
        /// gives an empty list.
        /// </summary>
        private List<string> ReadTextFileToList(string fileName)
        {
            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            List<string> list = new List<string>();
            StreamReader reader = new StreamReader(fileStream);
            reader.BaseStream.Seek(0, SeekOrigin.Begin);
            string text;

            while ((text = reader.ReadLine()) != null)
            {
                list.Add(text);
            }
            reader.Close();
            fileStream.Close();
            return list;
        }

        private void WriteListToTextFile(List<string> list, string txtFile)
        {
            // FileMode.Create truncates the file, so the result holds only the lines from the
            // list.
            FileStream fileStream = new FileStream(txtFile, FileMode.Create, FileAccess.Write);
            StreamWriter streamWriter = new StreamWriter(fileStream);
            streamWriter.Flush();
            streamWriter.BaseStream.Seek(0, SeekOrigin.Begin);

            // Every line except the last gets a line break, so the file keeps its original lack of
            // a trailing newline. An empty list leaves the file empty.
            for (int i = 0; i < list.Count-1; i++)
            {
                streamWriter.WriteLine(list[i]);
            }
            
            if (list.Count > 0) streamWriter.Write(list[list.Count - 1]);
            streamWriter.Flush();
            streamWriter.Close();
            fileStream.Close();
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            MessageBox.Show(@"提示：在游戏中按下 Shift + 3 + D 开启3D效果，
      还原2D效果按下 Shift + 2 + D

该配置工具向下兼容

制作：tooluser

QQ：10000000", "《地狱边境》LIMBO 配置工具 by tooluser", MessageBoxButtons.OK);
        }
    }
}
