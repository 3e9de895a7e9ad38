// Stand-in for the host SDK's delegate commands.
namespace MastercamExtensions.Infrastructure.Commands
{
    using System;
    using System.Windows.Input;

    /// <summary>A command that calls delegates; it is re-queried when WPF suggests it.</summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        /// <summary>Initializes a command that can always run.</summary>
        public DelegateCommand(Action execute)
            : this(execute, null)
        {
        }

        /// <summary>Initializes a command that can run while <paramref name="canExecute"/> says so.</summary>
        public DelegateCommand(Action execute, Func<bool> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        /// <inheritdoc />
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <inheritdoc />
        public bool CanExecute(object parameter) => this.canExecute == null || this.canExecute();

        /// <inheritdoc />
        public void Execute(object parameter) => this.execute();
    }

    /// <summary>A command with a typed parameter that calls delegates.</summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> execute;
        private readonly Func<T, bool> canExecute;

        /// <summary>Initializes a command that can always run.</summary>
        public DelegateCommand(Action<T> execute)
            : this(execute, null)
        {
        }

        /// <summary>Initializes a command that can run while <paramref name="canExecute"/> says so.</summary>
        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        /// <inheritdoc />
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <inheritdoc />
        public bool CanExecute(object parameter) => this.canExecute == null || this.canExecute(Cast(parameter));

        /// <inheritdoc />
        public void Execute(object parameter) => this.execute(Cast(parameter));

        private static T Cast(object parameter) => parameter == null ? default(T) : (T)parameter;
    }
}
