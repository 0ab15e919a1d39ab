/*
 * The conversion queue shared by every page. AddConvert, MergeImageToPDF and PDFMerge queue a job and
 * return at once; one background thread runs the jobs in order through each row's converter and sets
 * the rows' status, result path and error. StartConverted is raised when the thread starts and
 * EndConverted (sender: a boxed bool, false after a run) when the queue is empty, after any failures
 * were shown. This part uses no WPF type; the windows, pages and messages are in
 * FileConvertChannel.Dialog.cs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using PDFConvert.Common.Enums;
using PDFConvert.Common.Models;

namespace PDFConvert
{
    public partial class FileConvertChannel
    {
        /// <summary>
        /// One queued job: its rows, converted one by one or merged into one result.
        /// </summary>
        private class ConvertJob
        {
            public ItemInfomation[] Items;
            public bool IsMerge;
        }

        private object m_LockObject = new object();
        private Queue<ConvertJob> m_Queue = new Queue<ConvertJob>();

        private FileConvertChannel()
        {
            IsFinished = true;
        }

        private class NestedClass
        {
            public static readonly FileConvertChannel Singleton = new FileConvertChannel();
        }

        /// <summary>
        /// 单实例入口
        /// </summary>
        public static FileConvertChannel Singleton
        {
            get { return NestedClass.Singleton; }
        }

        /// <summary>
        /// 队列为空且没有正在转换的文件
        /// </summary>
        public bool IsFinished { get; private set; }

        /// <summary>
        /// 程序正在退出: 不再开始新的转换
        /// </summary>
        public bool IsAppExit { get; set; }

        public event EventHandler StartConverted;

        /// <summary>
        /// sender 为 bool: false 为一次转换结束, true 为列表已清空
        /// </summary>
        public event EventHandler EndConverted;

        /// <summary>
        /// 转换失败的行, 转换结束后一起显示
        /// </summary>
        partial void ShowFailed(List<ItemInfomation> failedList);

        public void AddConvert(ItemInfomation item)
        {
            AddConvert(new ItemInfomation[] { item });
        }

        public void AddConvert(ItemInfomation[] items)
        {
            AddJob(items, false);
        }

        /// <summary>
        /// 图片转换: isMerge 时所有图片合为一个结果, 否则每张图片一个
        /// </summary>
        public void MergeImageToPDF(ItemInfomation[] items, bool isMerge)
        {
            AddJob(items, isMerge);
        }

        public void PDFMerge(ItemInfomation[] items)
        {
            AddJob(items, true);
        }

        public void OnEndConvert(bool isClear)
        {
            EndConverted?.Invoke(isClear, EventArgs.Empty);
        }

        /// <summary>
        /// Queued rows are marked Converting at once, so a second click cannot queue them again.
        /// The thread is started only when none is running.
        /// </summary>
        private void AddJob(ItemInfomation[] items, bool isMerge)
        {
            lock (m_LockObject)
            {
                foreach (ItemInfomation item in items)
                {
                    item.Status = StatusType.Converting;
                }
                m_Queue.Enqueue(new ConvertJob { Items = items, IsMerge = isMerge });
                if (!IsFinished)
                {
                    return;
                }
                IsFinished = false;
            }
            StartConverted?.Invoke(this, EventArgs.Empty);
            new Thread(RunQueue) { IsBackground = true }.Start();
        }

        private void RunQueue()
        {
            List<ItemInfomation> failedList = new List<ItemInfomation>();
            while (true)
            {
                ConvertJob job;
                lock (m_LockObject)
                {
                    if (m_Queue.Count == 0 || IsAppExit)
                    {
                        m_Queue.Clear();
                        break;
                    }
                    job = m_Queue.Dequeue();
                }
                RunJob(job, failedList);
            }
            if (failedList.Count > 0)
            {
                ShowFailed(failedList);
            }
            lock (m_LockObject)
            {
                IsFinished = true;
            }
            OnEndConvert(false);
        }

        private void RunJob(ConvertJob job, List<ItemInfomation> failedList)
        {
            if (job.IsMerge)
            {
                ItemInfomation[] items = job.Items.Where(IsReady).ToArray();
                if (items.Length == 0)
                {
                    return;
                }
                try
                {
                    items[0].Converter.MergeFile(items);
                    foreach (ItemInfomation item in items)
                    {
                        item.Status = StatusType.Success;
                    }
                }
                catch (Exception ex)
                {
                    foreach (ItemInfomation item in items)
                    {
                        SetFailed(item, ex, failedList);
                    }
                }
                return;
            }
            foreach (ItemInfomation item in job.Items)
            {
                if (!IsReady(item))
                {
                    continue;
                }
                try
                {
                    item.Converter.ConvertFile(item);
                    item.Status = StatusType.Success;
                }
                catch (Exception ex)
                {
                    SetFailed(item, ex, failedList);
                }
            }
        }

        /// <summary>
        /// Waits while the row is paused; false when it was removed or the program is closing.
        /// </summary>
        private bool IsReady(ItemInfomation item)
        {
            while (item.Status == StatusType.Paused && !IsAppExit)
            {
                Thread.Sleep(200);
            }
            return item.Status == StatusType.Converting && !IsAppExit;
        }

        private void SetFailed(ItemInfomation item, Exception ex, List<ItemInfomation> failedList)
        {
            item.Error = ex;
            item.Status = StatusType.Failed;
            failedList.Add(item);
        }

        /// <summary>
        /// 目录是否可以写入: 试写一个临时文件, 不能时 message 为原因
        /// </summary>
        public static bool IsDirHaveRight(string dir, ref string message)
        {
            try
            {
                string file = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".tmp");
                File.WriteAllText(file, "");
                File.Delete(file);
                return true;
            }
            catch (Exception ex)
            {
                message = "所选目录没有写入权限，请重新选择！" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 文件返回它自己, 文件夹返回其中 (含子文件夹) 的所有文件
        /// </summary>
        public static List<string> GetAllFiles(string path)
        {
            if (Directory.Exists(path))
            {
                return Directory.GetFiles(path, "*", SearchOption.AllDirectories).ToList();
            }
            return new List<string> { path };
        }
    }
}
