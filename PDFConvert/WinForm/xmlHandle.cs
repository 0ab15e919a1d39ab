/*
 * Loads one language-specific XML resource file and copies layout and appearance settings from it
 * onto WinForms controls. The constructor picks the file and a fallback font family from the
 * language code, then loads the document once. Each comProperty method first calls xmlRead, which
 * clears the shared dic_ver dictionary and refills it with nine attributes of the matching
 * component node. The method then parses those strings into fonts, colours, positions, sizes and
 * padding on the control. The Get methods call xmlReadSub directly and return a single value, with
 * defaults for some missing entries.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PDFConvert.WinForm
{
    /// <summary>
    /// 读写xml
    /// </summary>
    public class xmlHandle
    {
        /// <summary>
        /// Resource document loaded once in the constructor; every lookup runs against it through
        /// xmlReadSub.
        /// </summary>
        private XmlDocument doc;
        private string xmlPath = string.Empty;
        /// <summary>
        /// Attribute values of the component last read by xmlRead, keyed by attribute name. The
        /// dictionary is cleared and refilled on each call, so a comProperty method must finish
        /// reading it before any other xmlRead runs. Missing attributes are stored as empty strings
        /// rather than left out.
        /// </summary>
        private Dictionary<string, string> dic_ver = new Dictionary<string, string>();
        /// <summary>
        /// Normalised language code. It selects the fallback family in GetFont() and holds one of
        /// the four known codes after construction.
        /// </summary>
        private string strLan = "zh-cn";
        /// <summary>
        /// 实例化
        /// </summary>
        /// <param name="language">语言</param>
        /// <param name="spath">路径</param>
        public xmlHandle(string language, string spath)
        {
            strLan = language;
            doc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities that the file refers
            // to.
            doc.XmlResolver = null;
            // Matching ignores case, so "EN" selects English.xml, and any unlisted code falls back
            // to the simplified Chinese file and code. spath is prefixed exactly as given, so it
            // needs its trailing directory separator, e.g. "Lang\\" plus "English.xml".
            switch (language.ToLower())
            {
                case "zh-cn":
                    strLan = "zh-cn";
                    xmlPath = spath + "ChineseSimplified.xml";
                    break;
                case "en":
                    strLan = "en";
                    xmlPath = spath + "English.xml";
                    break;
                case "ja":
                    strLan = "ja";
                    xmlPath = spath + "Japanese.xml";
                    break;
                case "zh-tw":
                    strLan = "zh-tw";
                    xmlPath = spath + "ChineseTraditional.xml";
                    break;
                default:
                    strLan = "zh-cn";
                    xmlPath = spath + "ChineseSimplified.xml";
                    break;
            }

            // Load throws if the file is missing or malformed, so construction fails rather than
            // leaving an empty document.
            doc.Load(xmlPath);

        }

        /// <summary>
        /// 窗体
        /// </summary>
        /// <param name="formName">窗体识别号</param>
        /// <param name="objForm">窗体</param>
        public void comPropertyForm(string formName, System.Windows.Forms.Form objForm)
        {
            // Only the size is applied to the form, looked up by the form's Name under the
            // formName element. An empty Size_Width or Size_Height makes int.Parse throw.
            xmlRead(formName, objForm.Name);
            objForm.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
           
        }

        /// <summary>
        /// 根椐语言，获取字体
        /// </summary>
        public FontFamily GetFont()
        {
            // Fallback family used when a component's Font_Name cannot be turned into a family. It
            // is SimSun for zh-cn, MingLiU for zh-tw and Arial for every other code.
            FontFamily font;
            if (strLan == "zh-cn")
            {
                font = new FontFamily("SimSun");
            }
            else if (strLan == "zh-tw")
            {
                font = new FontFamily("MingLiU");
            }
            else if (strLan == "ja")
            {
                font = new FontFamily("Arial");
            }
            else if (strLan == "en")
            {
                font = new FontFamily("Arial");
            }
            else
            {
                font = new FontFamily("Arial");
            }
            return font;
        }

        /// <summary>
        /// 绑定Button配置
        /// </summary>
        /// <param name="obj">button</param>
        public void comPropertyButton(string formName, System.Windows.Forms.Button obj)
        {
           
            xmlRead(formName, obj.Name);

            FontFamily font;
            try
            {
                // An empty or unknown Font_Name makes the FontFamily constructor throw, which
                // switches to the language's default family.
                font = new FontFamily(dic_ver["Font_Name"]);
            }
            catch
            {
                font = GetFont();
            }
        
            // Font_Size must parse as a number. Font_Bold counts as bold only when it reads "true"
            // in any letter case, so an empty value gives Regular.
            obj.Font = new System.Drawing.Font(font, float.Parse(dic_ver["Font_Size"]), (dic_ver["Font_Bold"].ToLower() == "true") ? FontStyle.Bold : FontStyle.Regular);
            obj.ForeColor = System.Drawing.ColorTranslator.FromHtml(dic_ver["ForeColor"]);
            // Both Location values are required here; an empty one makes int.Parse throw, unlike
            // the per-axis handling in the TextBox and Label methods.
            obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), int.Parse(dic_ver["Location_Y"]));

            // A width of "auto" in any case hands sizing to AutoSize and ignores Size_Height;
            // otherwise both size attributes must be integers.
            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.AutoSize = true;
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }
        }

        /// <summary>
        /// 绑定ucPicNavigationBar配置
        /// </summary>
        /// <param name="obj">ucPicNavigationBar集合</param>
        public void comPropertyucPicNavigationBar(string formName, PDFConvert.WinForm.Ucontrol.ucPicNavigationBar[] obj)
        {
            // Every bar shares one fixed component entry, "oneNav", instead of its own Name, so
            // all of them get the same font settings.
            xmlRead(formName, "oneNav");
            FontFamily font;
            try
            {
                font = new FontFamily(dic_ver["Font_Name"]);
            }
            catch
            {
                font = GetFont();
            }
            FontStyle style = (dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular);
            for (int i = 0; i < obj.Length; i++)
            {
                PDFConvert.WinForm.Ucontrol.ucPicNavigationBar uc = obj[i];
                // A separate Font object is built for each bar from the same family, size and
                // style.
                uc.menuFont = new System.Drawing.Font(font, float.Parse(dic_ver["Font_Size"]), style);
            }
        }

        /// <summary>
        /// 绑定Tmenu配置
        /// </summary>
        /// <param name="obj">Tmenu集合</param>
        public void comPropertyTmenu(string formName, System.Windows.Forms.Label[] obj)
        {
            // All labels in the array take their font from the single fixed entry "twoNav";
            // nothing but the font is changed.
            xmlRead(formName, "twoNav");
            FontFamily font;
            try
            {
                font = new FontFamily(dic_ver["Font_Name"]);
            }
            catch
            {
                font = GetFont();
            }
            FontStyle style = (dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular);
            for (int i = 0; i < obj.Length; i++)
            {
                System.Windows.Forms.Label uc = obj[i];

                uc.Font = new System.Drawing.Font(font, float.Parse(dic_ver["Font_Size"]), style);
            }
        }

        /// <summary>
        /// ListView
        /// </summary>
        public void comPropertyListView(string formName, PDFConvert.WinForm.Ucontrol.ucListViewPlus obj)
        {
            // Reads the list view's own entry and applies only colour and font.
            xmlRead(formName, obj.Name);
            FontFamily font;
            try
            {
                font = new FontFamily(dic_ver["Font_Name"]);
            }
            catch
            {
                font = GetFont();
            }
            FontStyle style = (dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular);

            obj.ForeColor = System.Drawing.ColorTranslator.FromHtml(dic_ver["ForeColor"]);
            obj.Font = new System.Drawing.Font(font, float.Parse(dic_ver["Font_Size"]), style);
            // The same settings go to both Font and ItemFont, each as its own Font instance.
            obj.ItemFont = new System.Drawing.Font(font, float.Parse(dic_ver["Font_Size"]), style);
        }

        /// <summary>
        /// 绑定RadioButton配置
        /// </summary>
        /// <param name="obj">RadioButton</param>
        public void comPropertyRadioButton(string formName, System.Windows.Forms.RadioButton obj)
        {
           
            xmlRead(formName, obj.Name);
            FontFamily font;
            try
            {
                font = new FontFamily(dic_ver["Font_Name"]);
            }
            catch
            {
                font = GetFont();
            }

            // Location is optional per axis. With both values set the control moves to them, with
            // one set only that axis changes, and with neither the current position is kept. For
            // example, Location_X "10" with an empty Location_Y moves a control at (4, 30) to (10,
            // 30).
            if (!string.IsNullOrEmpty(dic_ver["Location_X"]) && !string.IsNullOrEmpty(dic_ver["Location_Y"]))
            {
                obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), int.Parse(dic_ver["Location_Y"]));
            }
            else
            {
                if (!string.IsNullOrEmpty(dic_ver["Location_X"]))
                {
                    obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), obj.Location.Y);
                }
                else
                {
                    if (!string.IsNullOrEmpty(dic_ver["Location_Y"]))
                    {
                        obj.Location = new System.Drawing.Point(obj.Location.X, int.Parse(dic_ver["Location_Y"]));
                    }
                    else
                    {
                        obj.Location = new System.Drawing.Point(obj.Location.X, obj.Location.Y);
                    }
                }
            }

            // For "auto" the size is reassigned unchanged and AutoSize is left as it was, unlike
            // the Button method, which turns AutoSize on.
            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.Size = new System.Drawing.Size(obj.Size.Width, obj.Size.Height);
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }

            // Padding is applied only when present. It expects up to four comma-separated integers
            // in left, top, right, bottom order, and missing trailing parts stay 0, so "5,2" gives
            // left 5, top 2, right 0, bottom 0.
            if (dic_ver.ContainsKey("Padding") && !string.IsNullOrEmpty(dic_ver["Padding"]))
            {
                int[] padding = new int[4];
                string[] ss = dic_ver["Padding"].Split(new char[] { ',' });
                for (int i = 0; i < ss.Length; i++)
                {
                    padding[i] = int.Parse(ss[i]);
                }
                obj.Padding = new Padding(padding[0], padding[1], padding[2], padding[3]);
            }

            // ForeColor is parsed by ColorTranslator.FromHtml, which takes forms such as "#333333"
            // or a named colour.
            obj.ForeColor = System.Drawing.ColorTranslator.FromHtml(dic_ver["ForeColor"]);
            FontStyle style = (dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular);
            obj.Font = new System.Drawing.Font(font, float.Parse(dic_ver["Font_Size"]), style);


        }

        /// <summary>
        /// 绑定textbox配置
        /// </summary>
        /// <param name="obj">textbox</param>
        public void comPropertyTextBox(string formName, System.Windows.Forms.TextBox obj)
        {
            xmlRead(formName, obj.Name);
            FontFamily font;
            try
            {
                font = new FontFamily(dic_ver["Font_Name"]);
            }
            catch
            {
                font = GetFont();
            }


            // Same per-axis location rule as the RadioButton method.
            if (!string.IsNullOrEmpty(dic_ver["Location_X"]) && !string.IsNullOrEmpty(dic_ver["Location_Y"]))
            {
                obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), int.Parse(dic_ver["Location_Y"]));

            }
            else
            {
                if (!string.IsNullOrEmpty(dic_ver["Location_X"]))
                {
                    obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), obj.Location.Y);
                }
                else
                {
                    if (!string.IsNullOrEmpty(dic_ver["Location_Y"]))
                    {
                        obj.Location = new System.Drawing.Point(obj.Location.X, int.Parse(dic_ver["Location_Y"]));
                    }
                    else
                    {
                        obj.Location = new System.Drawing.Point(obj.Location.X, obj.Location.Y);
                    }
                }
            }

            // As for RadioButton, "auto" keeps the current size and does not switch AutoSize on.
            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.Size = new System.Drawing.Size(obj.Size.Width, obj.Size.Height);
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }

            FontStyle style = (dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular);
            obj.Font = new System.Drawing.Font(font, float.Parse(dic_ver["Font_Size"]), style);
            obj.ForeColor = System.Drawing.ColorTranslator.FromHtml(dic_ver["ForeColor"]);

        }

        /// <summary>
        /// 绑定label配置
        /// </summary>
        /// <param name="obj">label</param>
        public void comPropertyCLabel(string formName, System.Windows.Forms.Label obj)
        {
            // The label's own Name is not used; settings come from the fixed component
            // "qqtelwebsite". Only size and font are applied, so location and colour are left
            // unchanged.
            xmlRead(formName, "qqtelwebsite");
            FontFamily font;
            try
            {
                font = new FontFamily(dic_ver["Font_Name"]);
            }
            catch
            {
                font = GetFont();
            }


            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.AutoSize = true;
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }

            FontStyle style = (dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular);
            obj.Font = new System.Drawing.Font(font, float.Parse(dic_ver["Font_Size"]), style);
        }

        /// <summary>
        /// 绑定label配置
        /// </summary>
        /// <param name="obj">label</param>
        public void comPropertyCLabelR(string formName, System.Windows.Forms.Label obj)
        {
            // Same steps as comPropertyCLabel, but reading the fixed entry "qqtelright".
            xmlRead(formName, "qqtelright");
            FontFamily font;
            try
            {
                font = new FontFamily(dic_ver["Font_Name"]);
            }
            catch
            {
                font = GetFont();
            }


            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.AutoSize = true;
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }

            FontStyle style = (dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular);
            obj.Font = new System.Drawing.Font(font, float.Parse(dic_ver["Font_Size"]), style);
        }

        /// <summary>
        /// 绑定CLinkLabel
        /// </summary>
        /// <param name="obj">linkLabel</param>
        public void comPropertyCLinkLabel(string formName, System.Windows.Forms.LinkLabel obj)
        {
            // Link label variant reading the fixed entry "qqwebsitelink". Like the other
            // fixed-entry label methods, it sets only AutoSize or size, then the font.
            xmlRead(formName, "qqwebsitelink");
            FontFamily font;
            try
            {
                font = new FontFamily(dic_ver["Font_Name"]);
            }
            catch
            {
                font = GetFont();
            }


            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.AutoSize = true;
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }

            FontStyle style = (dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular);
            obj.Font = new System.Drawing.Font(font, float.Parse(dic_ver["Font_Size"]), style);
        }

        /// <summary>
        /// 绑定Menu
        /// </summary>
        public void comPropertyMenuStrip(string formName, System.Windows.Forms.ContextMenuStrip obj)
        {
            // Menu settings always come from the fixed "ContextMenuStrip" entry of the given form.
            xmlRead(formName, "ContextMenuStrip");
            FontFamily font;
            try
            {
                font = new FontFamily(dic_ver["Font_Name"]);
            }
            catch
            {
                font = GetFont();
            }

            FontStyle style = (dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular);
            obj.Font = new System.Drawing.Font(font, float.Parse(dic_ver["Font_Size"]), style);


            // Each top-level item is also given its own Font instance; nested drop-down items are
            // not visited.
            foreach (ToolStripItem item in obj.Items)
            {
                item.Font = new System.Drawing.Font(font, float.Parse(dic_ver["Font_Size"]), style);
            }
        }

        /// <summary>
        /// 绑定ucTextBoxListView
        /// </summary>
        public void comPropertyUcTextBoxListView(string formName, PDFConvert.WinForm.Ucontrol.ucTextBoxListView obj)
        {
            xmlRead(formName, obj.Name);
            FontFamily font;
            try
            {
                font = new FontFamily(dic_ver["Font_Name"]);
            }
            catch
            {
                font = GetFont();
            }
            FontStyle style = (dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular);
            obj.Font = new System.Drawing.Font(font, float.Parse(dic_ver["Font_Size"]), style);
            obj.ForeColor = System.Drawing.ColorTranslator.FromHtml(dic_ver["ForeColor"]);
            // When both coordinates are present they replace the position together. Otherwise each
            // present coordinate is applied in turn, which ends with the same position as the
            // nested checks in the other methods.
            if (!string.IsNullOrEmpty(dic_ver["Location_X"]) && !string.IsNullOrEmpty(dic_ver["Location_Y"]))
            {
                obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), int.Parse(dic_ver["Location_Y"]));
            }
            else
            {
                if (!string.IsNullOrEmpty(dic_ver["Location_X"]))
                {
                    obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), obj.Location.Y);
                }
                if (!string.IsNullOrEmpty(dic_ver["Location_Y"]))
                {
                    obj.Location = new System.Drawing.Point(obj.Location.X, int.Parse(dic_ver["Location_Y"]));
                }
            }

            // Here "auto" does switch AutoSize on, as in the Button method.
            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.AutoSize = true;
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }


            // Same Padding format as the RadioButton method: up to four comma-separated integers,
            // with missing ones left at 0.
            if (dic_ver.ContainsKey("Padding") && !string.IsNullOrEmpty(dic_ver["Padding"]))
            {
                int[] padding = new int[4];
                string[] ss = dic_ver["Padding"].Split(new char[] { ',' });
                for (int i = 0; i < ss.Length; i++)
                {
                    padding[i] = int.Parse(ss[i]);
                }
                obj.Padding = new Padding(padding[0], padding[1], padding[2], padding[3]);
            }
        }

        /// <summary>
        /// Panel
        /// </summary>
        public void comPropertyPanel(string formName, System.Windows.Forms.Panel obj)
        {
            // Panels get only size and location; the font and colour attributes are read but not
            // used.
            xmlRead(formName, obj.Name);
  
            // "auto" leaves the current size and the AutoSize setting as they are.
            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.Size = new System.Drawing.Size(obj.Size.Width, obj.Size.Height);
                
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }
            if (!string.IsNullOrEmpty(dic_ver["Location_X"]) && !string.IsNullOrEmpty(dic_ver["Location_Y"]))
            {
                obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), int.Parse(dic_ver["Location_Y"]));
            }
            else
            {
                if (!string.IsNullOrEmpty(dic_ver["Location_X"]))
                {
                    obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), obj.Location.Y);
                }
                else
                {
                    if (!string.IsNullOrEmpty(dic_ver["Location_Y"]))
                    {
                        obj.Location = new System.Drawing.Point(obj.Location.X, int.Parse(dic_ver["Location_Y"]));
                    }
                    else
                    {
                        obj.Location = new System.Drawing.Point(obj.Location.X, obj.Location.Y);
                    }
                }
            }
        }

        /// <summary>
        /// 获取Font
        /// </summary>
        public Font GetFont(string formname, string controlname)
        {
            // Reads only the three font attributes of the component; if the node is absent, all
            // three come back empty.
            string[] strNode = xmlReadSub(formname, controlname, new string[] { "Font_Name", "Font_Size", "Font_Bold" });
            Font font;
            try
            {
                // An empty Font_Size defaults to 12 points. For example, Font_Name "Arial", an
                // empty size and "TRUE" give Arial 12 bold.
                font = new System.Drawing.Font(strNode[0], float.Parse(string.IsNullOrEmpty(strNode[1]) ? "12" : strNode[1]), (strNode[2].ToLower() == "true") ? FontStyle.Bold : FontStyle.Regular);
            }
            catch
            {
                // If building the font throws, the same size and style are used with the
                // language's fallback family from GetFont().
                font = new System.Drawing.Font(GetFont(), float.Parse(string.IsNullOrEmpty(strNode[1]) ? "12" : strNode[1]), (strNode[2].ToLower() == "true") ? FontStyle.Bold : FontStyle.Regular);
            }
            return font;
        }

        /// <summary>
        /// 获取forecolor
        /// </summary>
        /// <param name="formname">窗体编码</param>
        /// <param name="controlname">组件名例如button1</param>
        public System.Drawing.Color GetColor(string formname, string controlname)
        {
            string[] strNode = xmlReadSub(formname, controlname, new string[] { "ForeColor" });
            // A missing or empty ForeColor yields #333333 instead of an empty colour string.
            return System.Drawing.ColorTranslator.FromHtml(string.IsNullOrEmpty(strNode[0]) ? "#333333" : strNode[0]);
        }
        public PointF GetPoint(string formname, string controlname)
        {
            // Returns the stored location as floats, or (0, 0) unless both coordinates are
            // present. A single coordinate on its own is ignored, so X "10" with an empty Y gives
            // (0, 0).
            string[] strNode = xmlReadSub(formname, controlname, new string[] { "Location_X", "Location_Y" });

            PointF pf;
            if (!string.IsNullOrEmpty(strNode[0]) && !string.IsNullOrEmpty(strNode[1]))
            {
                pf = new PointF(float.Parse(strNode[0]), float.Parse(strNode[1]));
            }
            else
            {
                pf = new PointF(0, 0);
            }
            return pf;
        }
        //获取长宽
        public void GetWidthHeight(string formname, string controlname, out int intW, out int intH)
        {
            // Each dimension defaults to 0 when empty, while a non-numeric value such as "auto"
            // makes int.Parse throw.
            string[] strNode = xmlReadSub(formname, controlname, new string[] { "Size_Width", "Size_Height" });
            intW = 0;
            intH = 0;
            if (!string.IsNullOrEmpty(strNode[0]))
            {
                intW = int.Parse(strNode[0]);
            }
            if (!string.IsNullOrEmpty(strNode[1]))
            {
                intH = int.Parse(strNode[1]);
            }
        }

        /// <summary>
        /// 绑定Label配置
        /// </summary>
        /// <param name="formName">窗体</param>
        /// <param name="obj">Label</param>
        public void comPropertyLabel(string formName, System.Windows.Forms.Label obj)
        {
            // Full label binding by the label's own Name: font, colour, per-axis location, size
            // and padding.
            xmlRead(formName, obj.Name);
            
            FontFamily font;
            try
            {
                font = new FontFamily(dic_ver["Font_Name"]);
            }
            catch
            {
                font = GetFont();
            }
            FontStyle style = (dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular);
            obj.Font = new System.Drawing.Font(font, float.Parse(dic_ver["Font_Size"]), style);
            obj.ForeColor = System.Drawing.ColorTranslator.FromHtml(dic_ver["ForeColor"]);

            if (!string.IsNullOrEmpty(dic_ver["Location_X"]) && !string.IsNullOrEmpty(dic_ver["Location_Y"]))
            {
                obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), int.Parse(dic_ver["Location_Y"]));
            }
            else
            {
                if (!string.IsNullOrEmpty(dic_ver["Location_X"]))
                {
                    obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), obj.Location.Y);
                }
                else
                {
                    if (!string.IsNullOrEmpty(dic_ver["Location_Y"]))
                    {
                        obj.Location = new System.Drawing.Point(obj.Location.X, int.Parse(dic_ver["Location_Y"]));
                    }
                    else
                    {
                        obj.Location = new System.Drawing.Point(obj.Location.X, obj.Location.Y);
                    }
                }
            }

            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.Size = new System.Drawing.Size(obj.Size.Width, obj.Size.Height);
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }

            // No ContainsKey check is needed because xmlRead always stores this key, possibly as
            // an empty string.
            if (!string.IsNullOrEmpty(dic_ver["Padding"]))
            {
                int[] padding = new int[4];
                string[] ss = dic_ver["Padding"].Split(new char[] { ',' });
                for (int i = 0; i < ss.Length; i++)
                {
                    padding[i] = int.Parse(ss[i]);
                }
                obj.Padding = new Padding(padding[0], padding[1], padding[2], padding[3]);
            }
        }

        /// <summary>
        /// 绑定picturebox
        /// </summary>
        public void comPropertyPictureBox(string formName, System.Windows.Forms.PictureBox obj)
        {
            // Picture boxes get only location and size, using the same per-axis and "auto" rules
            // as the Label method.
            xmlRead(formName, obj.Name);

            if (!string.IsNullOrEmpty(dic_ver["Location_X"]) && !string.IsNullOrEmpty(dic_ver["Location_Y"]))
            {
                obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), int.Parse(dic_ver["Location_Y"]));
            }
            else
            {
                if (!string.IsNullOrEmpty(dic_ver["Location_X"]))
                {
                    obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), obj.Location.Y);
                }
                else
                {
                    if (!string.IsNullOrEmpty(dic_ver["Location_Y"]))
                    {
                        obj.Location = new System.Drawing.Point(obj.Location.X, int.Parse(dic_ver["Location_Y"]));
                    }
                    else
                    {
                        obj.Location = new System.Drawing.Point(obj.Location.X, obj.Location.Y);
                    }
                }
            }

            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.Size = new System.Drawing.Size(obj.Size.Width, obj.Size.Height);
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }
        }

        /// <summary>
        /// 根椐窗体ID,与组件名读取配置
        /// </summary>
        /// <param name="positionName">窗体识别码</param>
        /// <param name="componentName">组件名</param>
        private void xmlRead(string positionName, string componentName)
        {
            // Clearing first lets the nine Add calls succeed, since Add throws on a key that is
            // already present.
            dic_ver.Clear();
            // The result array follows the order requested here, from index 0 for Location_X
            // through index 8 for Padding.
            string[] strNode = xmlReadSub(positionName, componentName, new string[] { "Location_X", "Location_Y", "Size_Width", "Size_Height", "Font_Name", "Font_Size", "Font_Bold", "ForeColor", "Padding" });
            dic_ver.Add("Location_X", strNode[0]);
            dic_ver.Add("Location_Y", strNode[1]);
            dic_ver.Add("Size_Width", strNode[2]);
            dic_ver.Add("Size_Height", strNode[3]);
            dic_ver.Add("Font_Name", strNode[4]);
            dic_ver.Add("Font_Size", strNode[5]);
            dic_ver.Add("Font_Bold", strNode[6]);
            dic_ver.Add("ForeColor", strNode[7]);
            dic_ver.Add("Padding", strNode[8]);
        }

        /// <summary>
        /// 根椐窗体ID,与组件名读取配置
        /// </summary>
        /// <param name="positionName">窗体识别码</param>
        /// <param name="componentName">组件名</param>
        private string[] xmlReadSub(string positionName, string componentName, string[] nodeName)
        {
            // Component entries are children of the element named after the form, under the root
            // resources element, and are matched on their name attribute.
            XmlNode node = doc.SelectSingleNode("/resources/" + positionName + "/component[@name= '" + componentName + "']");
            string[] resultStr;
            if (node != null)
            {
                string[] strNode = new string[nodeName.Length];
                for (int i = 0; i < nodeName.Length; i++)
                {
                    try
                    {
                        // A missing attribute makes the indexer return null, so reading Value
                        // throws and the catch stores an empty string.
                        strNode[i] = node.Attributes[nodeName[i]].Value;
                    }
                    catch
                    {
                        strNode[i] = "";
                    }

                }
                resultStr = strNode;
            }
            else
            {
                // Without a matching node the result always has nine empty entries, whatever
                // nodeName holds; that is enough for every caller here, since none asks for more
                // than nine attributes.
                resultStr = new string[] { "", "", "", "", "", "", "", "", "" };
            }

            return resultStr;
        }

    }

   
}
