/*
 * Holds one row of the conversion list; most properties raise PropertyChanged when set, so bound
 * views refresh. AbstractConvert reads the source path, password, range text, pattern and page
 * count, and writes Pagelist, Error and the result path. The queue sets Status and checks it to
 * pause or skip the row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using PDFConvert.Common.Enums;

namespace PDFConvert.Common.Models
{
    /// <summary>
    /// 转换列表中的一行: 源文件, 页数, 页码范围, 状态与结果. 页数在后台线程读取, 状态在转换线程改变, 所以每个属性都发出通知
    /// </summary>
    public class ItemInfomation : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // Handlers run on whichever thread sets the property; with no handler attached nothing
            // happens.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private string m_SourceFilePath;
        public string SourceFilePath
        {
            get { return m_SourceFilePath; }
            // DisplayFileName has no setter, so its change is announced here together with the
            // path.
            set { m_SourceFilePath = value; OnPropertyChanged(nameof(SourceFilePath)); OnPropertyChanged(nameof(DisplayFileName)); }
        }

        /// <summary>
        /// 显示的文件名
        /// </summary>
        public string DisplayFileName
        {
            // Example: docs\report.pdf shows as report.pdf.
            get { return Path.GetFileName(m_SourceFilePath); }
        }

        private StatusType m_Status;
        public StatusType Status
        {
            get { return m_Status; }
            set { m_Status = value; OnPropertyChanged(nameof(Status)); }
        }

        private string m_PageRangSave = "全部";
        /// <summary>
        /// 页码范围, 如 "1-3,5"; "全部" 为所有页
        /// </summary>
        public string PageRangSave
        {
            get { return m_PageRangSave; }
            set { m_PageRangSave = value; OnPropertyChanged(nameof(PageRangSave)); }
        }

        public AbstractConvert Converter { get; set; }

        private int m_TotalPages;
        /// <summary>
        /// 页数; -1 需要密码或密码错误, -2 读取失败(见 Error)
        /// </summary>
        public int TotalPages
        {
            get { return m_TotalPages; }
            set { m_TotalPages = value; OnPropertyChanged(nameof(TotalPages)); }
        }

        private string m_TotalPagesStr = "读取中";
        public string TotalPagesStr
        {
            get { return m_TotalPagesStr; }
            set { m_TotalPagesStr = value; OnPropertyChanged(nameof(TotalPagesStr)); }
        }

        private int m_MaxConvertPages;
        public int MaxConvertPages
        {
            get { return m_MaxConvertPages; }
            set { m_MaxConvertPages = value; OnPropertyChanged(nameof(MaxConvertPages)); }
        }

        /// <summary>
        /// Set by GetPageCount when reading fails and by the queue when conversion fails; raises no
        /// notification.
        /// </summary>
        public Exception Error { get; set; }

        private int m_FileIndex;
        public int FileIndex
        {
            get { return m_FileIndex; }
            set { m_FileIndex = value; OnPropertyChanged(nameof(FileIndex)); }
        }

        private string m_FileConvertPath;
        /// <summary>
        /// 转换结果(文件或文件夹)
        /// </summary>
        public string FileConvertPath
        {
            get { return m_FileConvertPath; }
            set { m_FileConvertPath = value; OnPropertyChanged(nameof(FileConvertPath)); }
        }

        /// <summary>
        /// Taken once from DocLev when the row is created: "1" gives Speed and any other value
        /// gives Quality; later setting changes leave existing rows alone.
        /// </summary>
        private ConvertPattern m_Pattern = SystemInfos.Singleton.DocLev == "1" ? ConvertPattern.Speed : ConvertPattern.Quality;
        public ConvertPattern Pattern
        {
            get { return m_Pattern; }
            set { m_Pattern = value; OnPropertyChanged(nameof(Pattern)); }
        }

        /// <summary>
        /// 由 PageRangSave 解析出的页码
        /// </summary>
        public List<int> Pagelist { get; set; } = new List<int>();

        /// <summary>
        /// Used by GetPageCount, where null becomes an empty string, and passed to each conversion.
        /// </summary>
        public string Password { get; set; }
    }
}
