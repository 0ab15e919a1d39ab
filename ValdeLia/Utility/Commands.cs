/*
 * Two ICommand adapters that run a given delegate when a bound button fires: the plain one ignores
 * CommandParameter, the generic one casts it to T first. CanExecuteChanged has empty accessors, so
 * no listener is ever kept or told anything, and CanExecute stays true.
 */
using System;
using System.Windows.Input;

namespace ValdeLia.Utility
{
    /// <summary>
    /// 绑定到按钮的命令, 总是可以执行
    /// </summary>
    public class Commands : ICommand
    {
        private Action m_Execute;

        public Commands(Action execute)
        {
            m_Execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            m_Execute();
        }
    }

    /// <summary>
    /// 带参数 (CommandParameter) 的命令, 总是可以执行
    /// </summary>
    public class Commands<T> : ICommand
    {
        private Action<T> m_Execute;

        public Commands(Action<T> execute)
        {
            m_Execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // The cast throws when the bound parameter is not a T; null passes only when T is a
            // reference type.
            m_Execute((T)parameter);
        }
    }
}
