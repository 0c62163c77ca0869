/*
 * A templated login control whose template parts are looked up in OnApplyTemplate, so ToLogin
 * needs that to have found User and Pass. The host calls ToLogin, which checks that both fields
 * are non-blank and disables them. It then runs Login through NormalWarning.DoBusyWork and acts on
 * its boolean result. On success it shows a notice, waits two seconds and broadcasts
 * LoginSuccessMessage through the MVVM Light default messenger. On failure it shows a warning and
 * re-enables the fields for a retry.
 */
using System.Threading.Tasks;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Domain.Services.Login;
using Jalvabex.Sports.UI.Messages.Settings;
using GalaSoft.MvvmLight.Messaging;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI.Views.SettingsPage
{
    public sealed class LoginControl : Control
    {
        private TextBox User;
        private PasswordBox Pass;
        private TextBlock userErrorMessage;
        private TextBlock passErrorMessage;

        public LoginControl()
        {
            DefaultStyleKey = typeof(LoginControl);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            GetControls();
        }

        private void GetControls()
        {
            // Each part is fetched only while its field is null, so a later template application
            // keeps the parts found first.
            if (User == null)
            {
                User = GetTemplateChild("User") as TextBox;
            }
            if (Pass == null)
            {
                Pass = GetTemplateChild("Pass") as PasswordBox;
            }
            if (userErrorMessage == null)
            {
                userErrorMessage = GetTemplateChild("userErrorMessage") as TextBlock;
            }
            if (passErrorMessage == null)
            {
                passErrorMessage = GetTemplateChild("passErrorMessage") as TextBlock;
            }
        }

        private bool CheckIfCanLogin()
        {
            // Trimming here only decides emptiness, so input made of whitespace counts as blank.
            var user = User.Text.Trim();
            var pass = Pass.Password.Trim();
            // The account is checked before the password, so at most one warning is shown per
            // attempt.
            if (user == "")
            {
                // Clearing the box removes the whitespace that was judged empty.
                User.Text = "";
                NormalWarning.ShowNegligible("请输入邮箱/会员账号/手机号", null);
                return false;
            }
            else if (pass == "")
            {
                Pass.Password = "";
                NormalWarning.ShowNegligible("请输入密码", null);
                return false;
            }
            return true;
        }

        public async Task<bool> ToLogin()
        {
            if (!CheckIfCanLogin())
            {
                return false;
            }
            // The fields stay disabled while the login call is awaited and, on success, are never
            // re-enabled here.
            DisableInput();
            var success = await NormalWarning.DoBusyWork(Login, null, true);
            if (success)
            {
                NormalWarning.ShowNegligible("登录成功", null);
                // The success message goes out two seconds after the notice is shown, not at the
                // moment login succeeds.
                await Task.Delay(2000);
                Messenger.Default.Send(new LoginSuccessMessage());
                return true;
            }
            else
            {
                NormalWarning.ShowNegligible("登录失败，请重试", null);
                EnableInput();
                return false;
            }
        }

        private void DisableInput()
        {
            User.IsEnabled = false;
            Pass.IsEnabled = false;
        }

        private void EnableInput()
        {
            User.IsEnabled = true;
            Pass.IsEnabled = true;
        }

        private async Task<bool> Login()
        {
            // The account name is sent trimmed, as CheckIfCanLogin read it; the password is sent as
            // typed, since spaces can belong to it.
            return await new LoginServices().Login(User.Text.Trim(), Pass.Password);
        }
    }
}
