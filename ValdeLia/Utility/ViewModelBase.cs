using System.ComponentModel;

namespace ValdeLia.Utility
{
    /// <summary>
    /// 数据关联对象的基类: 属性改变时通知界面
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
