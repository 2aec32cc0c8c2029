/*
 * This part of MainEasyForm writes colored lines into the RichText control of the conversion log
 * window and reports elapsed conversion time. It sends user messages to DotNetBar message boxes,
 * or to the console when SuppressUi is set. It checks input paths and converter settings before a
 * conversion. It also saves window size, position, maximized state, the remembered file list and
 * the autoconvert switch through Properties.Settings, and restores them when the form loads.
 * OnFormLoad drives a console run: it hooks the alert-line handler into _settings, runs the
 * conversion and closes the form, which fires OnFormClosing. Radial menu items pick their command
 * by caption text.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using ScintillaNET;
using System.IO;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Runtime.Versioning;
using System.Web;
using System.Web.Security;
using DevComponents.DotNetBar.SuperGrid;
using WordCleaner;
using WCWebService;


namespace WordCleaner
{
    /// <summary>
    /// Класс основной формы приложения
    /// </summary>
    public partial class MainEasyForm : MetroAppForm
    {
        /// <summary>
        /// Добавление отладочного сообщения в лог процесса конвертирования
        /// </summary>
        /// <param name="message">Отладочное сообщение</param>
        private void AppendToConvertingLog(string message)
        {
            // The length is taken before appending, so the range from there to the new end covers
            // exactly the message and its newline. For example, with 100 characters already
            // present, appending "abc" and a CRLF gives a range from 100 to 105.
            var endPoint = conversionLogForm.RichText.TextLength;

            conversionLogForm.RichText.AppendText(message);
            conversionLogForm.RichText.AppendText(Environment.NewLine);
            var end = conversionLogForm.RichText.TextLength;
            // Style 0 marks plain lines, as opposed to style 1 for alert lines and style 2 for
            // error lines.
            conversionLogForm.RichText.GetRange(endPoint, end).SetStyle(0);
        }

        /// <summary>
        /// Добавление линии с информационным сообщением в лог конвертирования
        /// </summary>
        /// <param name="message"></param>
        public void AddAlertLineToConvertingLog(string message)
        {
            // The orange color of style 1 is assigned on every call before styling, so the style
            // is ready even if nothing else configured it.
            conversionLogForm.RichText.Styles[1].ForeColor = Color.DarkOrange;
            var start = conversionLogForm.RichText.TextLength;
            conversionLogForm.RichText.AppendText(message + Environment.NewLine);
            var end = conversionLogForm.RichText.TextLength;
            // The range includes the trailing newline, so the whole line, including its break,
            // gets style 1.
            conversionLogForm.RichText.GetRange(start, end).SetStyle(1);
        }

        /// <summary>
        /// Печать ошибки в лог конвертирования.
        /// </summary>
        /// <param name="message">Ошибка при конвертировании</param>
        public void AddErrorToLogAndShowIt(string message)
        {
            // The window is shown first, so the error is visible even when the log was hidden.
            conversionLogForm.Show();
            AddErrorLineToConvertingLog(message);
        }

        /// <summary>
        /// Добавление линии с ошибкой в лог конвертирования
        /// </summary>
        /// <param name="message"></param>
        public void AddErrorLineToConvertingLog(string message)
        {
            // This works like the alert line, but uses style 2 in red.
            conversionLogForm.RichText.Styles[2].ForeColor = Color.Red;
            var start = conversionLogForm.RichText.TextLength;
            conversionLogForm.RichText.AppendText(message + Environment.NewLine);
            var end = conversionLogForm.RichText.TextLength;
            conversionLogForm.RichText.GetRange(start, end).SetStyle(2);
        }

        /// <summary>
        /// Подсчет пройденного времени конвертирования с момента запуска
        /// </summary>
        /// <param name="stepNumber">Номер шага конвертирования, на котором находится процесс</param>
        /// <param name="steps">Общее кол-во шагов при конвертировании</param>
        /// <param name="startTime">Время начала конвертирования</param>
        private void LogElapsedTime(int stepNumber, int steps, DateTime startTime)
        {
            string message;
            // These LogAdd lines go only to trace output; the text the user sees is built
            // separately in message.
            LogAdd("StepNumber " + stepNumber);
            LogAdd("Steps left: " + (stepNumber - steps));
            message = "";
            // steps > 0 means a run with a known step count. One step gets the single-file text,
            // more steps get the several-minutes warning, and in both cases the log window is
            // shown. Otherwise stepNumber 1 means preparation and any other number means the run
            // has finished.
            if (steps > 0)
            {
                LogAdd("Steps: " + steps + " total");
                if (steps == 1)
                {
                    message = "Преобразование одного файла. ";
                }
                else
                {
                    message = "Полный процесс преобразования может занять несколько минут. ";
                }
                conversionLogForm.Show();
            }
            else
            {
                if (stepNumber == 1)
                {
                    message = "Подготовка. ";
                }
                else
                {
                    message = "Преобразование завершено. ";
                }
            }

            var currentTime = DateTime.Now;
            var diff = currentTime.Subtract(startTime);
            // Under a minute the time is shown in seconds, otherwise in minutes, both with two
            // decimals. For example, 75 seconds gives a TotalMinutes of 1.25, shown as "1.25 мин".
            // F2 uses the current culture, so the decimal separator may be a comma.
            if (diff.TotalSeconds < 60)
            {
                LogAdd("diff was " + diff.TotalSeconds.ToString("F2") + " sec");
                message = message + "Время поиска: " + diff.TotalSeconds.ToString("F2") + " сек";
            }
            else
            {
                LogAdd("diff was " + diff.TotalMinutes.ToString("F2") + " min");
                message = message + "Время поиска: " + diff.TotalMinutes.ToString("F2") + " мин";
            }
            // The log window is not forced visible here; only the steps > 0 branch above shows it.
            DisplayMessageOnConvertingLogForm(message, false);
        }

        /// <summary>
        /// Output goes through System.Diagnostics.Trace, so where it appears depends on the
        /// configured trace listeners.
        /// </summary>
        private void LogAdd(string message)
        {
            System.Diagnostics.Trace.WriteLine(message);
        }

        /// <summary>
        /// Вывод сообщения в лог конвертирования; show - показать окно лога
        /// </summary>
        private void DisplayMessageOnConvertingLogForm(string message, bool show)
        {
            // show only controls visibility; the message is always appended as a plain style-0
            // line.
            if (show)
            {
                conversionLogForm.Show();
            }
            AppendToConvertingLog(message);
        }

        /// <summary>
        /// Заголовок окна: имя программы и имя документа (шаблона)
        /// </summary>
        private void UpdateTitle(string documentName)
        {
            // A null or empty name gives just the product name; otherwise the title is "Product -
            // name".
            Text = string.IsNullOrEmpty(documentName) ? Application.ProductName : Application.ProductName + " - " + documentName;
        }

        /// <summary>
        /// This overload uses an OK button and discards the dialog result.
        /// </summary>
        public void ShowMessageMainForm(string message, string title)
        {
            ShowMessageMainForm(message, title, MessageBoxButtons.OK);
        }

        public DialogResult ShowMessageMainForm(string message, string title, MessageBoxButtons buttons)
        {
            // With SuppressUi no dialog appears and Cancel is always returned, so a caller waiting
            // for OK or Yes treats a console run as a refusal. The text is printed as "title:
            // message" only when VerboseConsole is off.
            if (SuppressUi)
            {
                if (!VerboseConsole)
                {
                    Console.Write(title + ": ");
                    Console.WriteLine(message);
                }
                return DialogResult.Cancel;
            }
            else
            {
                // The dialog is owned by this form, so it stays in front of the main window.
                return DevComponents.DotNetBar.MessageBoxEx.Show(this, message, title, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, true);
            }
        }

        /// <summary>
        /// Проверка путей перед запуском конвертирования.
        /// </summary>
        /// <returns>Путь существует? (true - да, путь существует, false - путь не найден)</returns>
        private bool ValidatePaths()
        {
            // Each path is only passed through Path.GetFullPath, which throws on malformed syntax;
            // whether the path exists is not checked. The loop stops at the first path that fails.
            for (int i = 0; i < _settings.inputPaths.Count; i++)
            {
                try
                {
                    System.IO.Path.GetFullPath(_settings.inputPaths[i].ToString());
                }
                catch
                {
                    MessageBox.Show("Неправильный путь до логотипа:\n" + _settings.inputPaths[i].ToString() + "\n\nПерепроверь его.", MessageCaptions.PrimaryValue);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Проверка настроек конвертера перед запуском конвертирования.
        /// </summary>
        /// <returns>Настройки указаны верно? (true - да, иначе false)</returns>
        private bool ValidateSettings()
        {
            // The checks run in order: the list must be non-empty, then OutputFolder, then
            // OutputPath. The first failure shows its message and returns false.
            if (_settings.decimalLogoPath.Count == 0)
            {
                MessageBox.Show("Путь до файла с логотипом не указан!", MessageCaptions.DefaultValue);
                return false;
            }
            // A null OutputFolder skips the directory check entirely.
            if (_converters.OutputFolder != null)
            {
                if (!System.IO.Directory.Exists(_converters.OutputFolder))
                {
                    MessageBox.Show("Неправильный путь до содержимого заметки в формате html!", MessageCaptions.PrimaryValue);
                    return false;
                }
            }
            // A whitespace-only path counts as empty. The combo box is focused and opened so the
            // user can pick a path at once.
            if (OutputPath.Trim().Length == 0)
            {
                MessageBox.Show("Вы не указали путь до конвертируемого файла!", MessageCaptions.TertiaryValue);
                choiceComboBox.Focus();
                choiceComboBox.DroppedDown = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Событие клика по ссылке
        /// </summary>
        private void OnMarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            // The href goes to Process.Start, so the shell opens it with its default handler, such
            // as a browser for a URL.
            System.Diagnostics.Process.Start(e.HRef);
        }

        /// <summary>
        /// Функционал, отвечающий за обновление
        /// </summary>
        private void OnBackgroundWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Any exception is caught and only its message is logged to a file. The worker
                // therefore completes without an error reaching OnUpdateCheckCompleted.
                System.Threading.Thread.Sleep(400);
                CheckForUpdates();
            }
            catch (Exception exc)
            {
                ErrorLogger.LogToFile(exc.Message);
            }
        }

        /// <summary>
        /// Проверка обновлений. Сервиса обновлений у программы нет (сервис поставщика недоступен),
        /// поэтому сообщение об обновлении в updateMessage не оставляется.
        /// </summary>
        private void CheckForUpdates()
        {
            updateMessage = string.Empty;
        }

        /// <summary>
        /// Функционал, который выполняется после окончания работы фонового потока обновлений
        /// </summary>
        private void OnUpdateCheckCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The update message is written to the log only when it is not empty.
            if (updateMessage != string.Empty)
            {
                // Passing true opens the log window, and Refresh repaints the form after the
                // update text is added.
                DisplayMessageOnConvertingLogForm(updateMessage, true);
                Refresh();
            }
        }

        /// <summary>
        /// Загрузка формы.
        /// <br/>Загрузка из профиля последнего открытого файла.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            // The title comes from the stored last document name, which OnFormClosing saves
            // without folder or extension.
            string lastDocument = AppSettings.GetString(SettingKeys.lastDocument);
            UpdateTitle(lastDocument);
            if (!SuppressUi)
            {
                // Window geometry and the remembered file list are restored only with UI. In a
                // console run, decimalLogoPath is not filled from settings.
                RestoreWindowState(sender, e);
            }
            ShowLog = AppSettings.GetBool(SettingKeys.showLog);
            // The converter set is loaded from OutputPath only if none is loaded yet and the file
            // exists; otherwise the current _converters is kept.
            if (!_settings.convertersLoaded)
            {
                _converters = File.Exists(OutputPath) ? LoadConverterSet(OutputPath) : _converters;
            }

            // This delegate lets the settings code write orange alert lines into this form's log.
            _settings.AddAlertLineToConvertingLog = new AppSettings.LogLineHandler(AddAlertLineToConvertingLog);

            // In console mode the conversion runs right away. The program then waits for Enter
            // only when interactiveConsole is set and VerboseConsole is off, and closing the form
            // ends the session.
            if (SuppressUi)
            {
                RunConversion();
                if (!VerboseConsole)
                {
                    if (interactiveConsole)
                    {
                        Console.ReadLine();
                    }
                }
                Close();
            }
        }

        /// <summary>
        /// Проверка на слишком старую версию приложения.
        /// <br/>Если дата позже даты блокировки, то приложение закрывается.
        /// </summary>
        /// <param name="timeRelease">Проверяемая дата</param>
        private void CheckLicenseExpiry(DateTime timeRelease)
        {
            // A date after the fixed lock date shows the outdated message and exits. Any other
            // date still shows the "will soon be outdated" warning, so every call shows one of the
            // two boxes.
            DateTime timeLock = new DateTime(2018, 5, 1);
            if (timeRelease > timeLock)
            {
                MessageBox.Show(Application.ProductName + " устарела.\nОбратитесь к вашему системному дежурному!", MessageCaptions.TertiaryValue);
                // The return skips the second warning after Exit is requested.
                Application.Exit();
                return;
            }
            MessageBox.Show("Ваша версия " + Application.ProductName + " скоро устареет.\nОбратитесь к вашему системному дежурному!", MessageCaptions.TertiaryValue);
        }

        /// <summary>
        /// Восстановление размеров и положения формы, а также других свойств из настроек
        /// </summary>
        private void RestoreWindowState(object sender, EventArgs e)
        {
            // A maximized form ignores the stored size and position.
            if (WordCleaner.Properties.Settings.Default.MainFormMaximized)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                var size = WordCleaner.Properties.Settings.Default.MainFormSize;
                // A zero or negative size, such as the default Size.Empty, keeps the designer
                // size. A negative coordinate keeps the default location.
                if (size.Width > 0 && size.Height > 0)
                {
                    Size = WordCleaner.Properties.Settings.Default.MainFormSize;
                }
                if (WordCleaner.Properties.Settings.Default.MainFormPosition.X >= 0 && WordCleaner.Properties.Settings.Default.MainFormPosition.Y >= 0)
                {
                    Location = WordCleaner.Properties.Settings.Default.MainFormPosition;
                }
            }
            // Remembered files are appended to decimalLogoPath and the stored list is cleared.
            // SaveWindowState writes the list back from decimalLogoPath when the form closes.
            if (WordCleaner.Properties.Settings.Default.RememberFileList && WordCleaner.Properties.Settings.Default.InputFileList.Count > 0)
            {
                var tmpArray = new string[WordCleaner.Properties.Settings.Default.InputFileList.Count];
                WordCleaner.Properties.Settings.Default.InputFileList.CopyTo(tmpArray, 0);
                _settings.decimalLogoPath.AddRange(tmpArray);
                WordCleaner.Properties.Settings.Default.InputFileList.Clear();
            }
            // The Autoconvert setting sets the initial value of copyBackSwitch.
            copyBackSwitch.Value = WordCleaner.Properties.Settings.Default.Autoconvert;
        }

        /// <summary>
        /// Сохранение текущего положения и размеров главной экранной формы, а также удаление временного документа
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // A console run does not overwrite the stored last document or window geometry.
            if (!SuppressUi)
            {
                if (OutputPath.Trim().Length > 0)
                {
                    AppSettings.SetString(SettingKeys.lastDocument, Path.GetFileNameWithoutExtension(OutputPath));
                }
                SaveWindowState();
            }
            // The temporary XML document is deleted on close whenever deleteXmlDoc is set, in both
            // UI and console runs.
            if (_settings.deleteXmlDoc)
            {
                if (File.Exists(_settings.pathToXmlDoc))
                {
                    File.Delete(_settings.pathToXmlDoc);
                }
            }
        }

        /// <summary>
        /// Запоминание свойств формы в настройках для последующей сессии.
        /// </summary>
        private void SaveWindowState()
        {
            WordCleaner.Properties.Settings.Default.MainFormMaximized = WindowState == FormWindowState.Maximized;
            // Size and location are saved only when the form is not maximized. A minimized form
            // reports a location such as -32000, which RestoreWindowState then ignores because of
            // its non-negative check.
            if (WindowState != FormWindowState.Maximized)
            {
                WordCleaner.Properties.Settings.Default.MainFormSize = Size;
                WordCleaner.Properties.Settings.Default.MainFormPosition = Location;
            }
            if (WordCleaner.Properties.Settings.Default.RememberFileList)
            {
                // The stored list is replaced with the current contents of decimalLogoPath.
                WordCleaner.Properties.Settings.Default.InputFileList = ToStringCollection();
            }
            WordCleaner.Properties.Settings.Default.Autoconvert = copyBackSwitch.Value;

            // Save writes all the values assigned above; the assignments alone do not persist
            // them.
            WordCleaner.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Получить историю документов в виде коллекции строк
        /// </summary>
        /// <returns></returns>
        private System.Collections.Specialized.StringCollection ToStringCollection()
        {
            // Each entry is copied in order into a new StringCollection, the type the
            // InputFileList setting takes. An empty list gives an empty collection.
            var result = new System.Collections.Specialized.StringCollection();
            foreach (string chunk in _settings.decimalLogoPath)
            {
                result.Add(chunk);
            }
            return result;
        }

        /// <summary>
        /// Событие клика на пункт меню
        /// </summary>
        private void OnRadialMenuItemClick(object sender, EventArgs e)
        {
            // Only RadialMenuItem senders with non-empty text are handled; any other sender is
            // ignored.
            var menuItem = sender as RadialMenuItem;
            if (menuItem != null)
            {
                if (!String.IsNullOrEmpty(menuItem.Text))
                {
                    string message = "Демо версию обновить нельзя";
                    // Commands are matched by the item's visible caption, so changing a caption in
                    // the designer unbinds its command.
                    if (menuItem.Text == "customize")
                    {
                        // In the Demo app type, both settings and updates are blocked with the
                        // same message.
                        if (_settings.appType == WCWebService.AppType.Demo)
                        {
                            MessageBox.Show(message, MessageCaptions.TertiaryValue);
                            return;
                        }
                        OnSettingsClick(this, EventArgs.Empty);
                        return;
                    }
                    if (menuItem.Text == "Обновления")
                    {
                        if (_settings.appType == WCWebService.AppType.Demo)
                        {
                            MessageBox.Show(message, MessageCaptions.TertiaryValue);
                            return;
                        }
                        FillTemplates();
                        return;
                    }
                    if (menuItem.Text == "Github")
                    {
                        OpenWebsite(this, EventArgs.Empty);
                        return;
                    }
                    if (menuItem.Text == "Отмена")
                    {
                        ResetResultsGrid(this, EventArgs.Empty);
                        return;
                    }
                    if (menuItem.Text == "process resources")
                    {
                        ConvertFiles(false);
                        return;
                    }
                    if (menuItem.Text == "Открыть папку")
                    {
                        // The output folder is opened through the shell, typically in the file
                        // explorer.
                        System.Diagnostics.Process.Start(baseFolder.OutputPath);
                        return;
                    }
                    if (menuItem.Text == "open document")
                    {
                        // A caption that matches none of the branches does nothing.
                        BrowseFolder();
                    }
                }
            }
        }

        /// <summary>
        /// Создание нового файла шаблона и его последующее открытие.
        /// </summary>
        private void SaveAsNewFile()
        {
            // The user is asked for a name, with an empty default.
            var saveFileDialog = new InputBoxDialog("Имя файла", "Введите имя файла", "");
            string fileName;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = saveFileDialog.InputResponse;

                // A whitespace-only name is rejected before any path is built.
                if (fileName.Trim().Length == 0)
                {
                    MessageBox.Show("Вы не ввели имя файла", "Создание документа Word");
                    return;
                }
                fileName = baseFolder.BuildFilePath(fileName);
                // An existing file at the built path is never overwritten; the user must choose
                // another name.
                if (System.IO.File.Exists(fileName))
                {
                    MessageBox.Show("Файл с таким именем уже существует. Попробуйте еще раз.", "Создание документа Word");
                    return;
                }

                try
                {
                    // A minimal empty HTML skeleton is written as the starting content. Any
                    // failure while writing is reported by the catch below.
                    var writer = new StreamWriter(fileName);
                    writer.WriteLine("<html><head></head><body></body></html>");
                    writer.Close();
                    // OutputPath is cleared, and the title is set again after FillTemplates so the
                    // new file's name is what stays shown.
                    OutputPath = "";
                    UpdateTitle(Path.GetFileNameWithoutExtension(fileName));
                    FillTemplates();
                    UpdateTitle(Path.GetFileNameWithoutExtension(fileName));
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ошибка при создании файла:\n\n" + ex.Message, "Создание документа Word");
                }
            }
        }
    }
}
