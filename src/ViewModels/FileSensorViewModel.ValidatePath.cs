using System;
using System.IO;

namespace FanControl.ViewModels
{
    public partial class FileSensorViewModel
    {
        /// <summary>
        /// A file that does not exist yet is accepted; Update reads it once it appears.
        /// </summary>
        private bool ValidatePath(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return false;
            }

            try
            {
                _file = new FileInfo(path);
            }
            catch (Exception)
            {
                return false;
            }

            m_OpenFileCommand.RaiseCanExecuteChanged();
            return true;
        }
    }
}
