/*
 * Exercises user profiles end to end: local profiles through the API and the profile windows,
 * online accounts against the fixture's service, password reset, the tracking window, and the name
 * and password rules. Every test shares the fixture's API, main window and service, so each one
 * makes fresh names with NewName and removes what it made in a finally block through
 * RemoveIfThere. Control reads and writes go through OnUi, which blocks until the UI thread has
 * run them. Clicks go through BeginInvoke, so a modal box they open can be found by WaitForForm
 * and answered by Answer. Walk turns on streaming, so the fixture's walking Omni adds steps to
 * whichever profile is current, and tests wait for the counts to rise.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using OmniCommon.Messages;
using OmniConfig.FormsMediumUI;
using OmniConfig.FormsUserData;
using OmniEngine;
using TelbeRex.models;
using TelbeRex.rest;
using Xunit;
using static OmniConfig.Tests.MainWindowFixture;

namespace OmniConfig.Tests
{
    /// <summary>
    /// Local profiles, online accounts against the service replacement, and tracking data, used
    /// through the program's own engine and windows while the fixture's Omni walks.
    /// </summary>
    [Collection("MainWindow")]
    public class UserJobsTests
    {
        /// <summary>
        /// Password is what Register and CreateOnlineAccount give each account; NewPassword is what
        /// the change, changed-elsewhere and reset tests move it to, and later logins use it to
        /// prove the change reached the service.
        /// </summary>
        private const string Password = "secret1", NewPassword = "newpass1";
        /// <summary>
        /// Shared by every test in the collection, so any profile, flag or open window one test
        /// leaves behind is seen by the next.
        /// </summary>
        private readonly MainWindowFixture window;

        public UserJobsTests(MainWindowFixture fixture)
        {
            window = fixture;
        }

        private OmniAPI Api
        {
            get { return window.Api; }
        }

        /// <summary>
        /// "uj" plus the first 10 hex digits of a GUID without hyphens gives a 12-character name
        /// such as "uj" followed by ten of 0-9a-f. The names hold no spaces and differ between
        /// runs, so accounts left on the service by an earlier run do not collide.
        /// </summary>
        private static string NewName()
        {
            return "uj" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        /// <summary>
        /// Control.Invoke runs the action on the UI thread and returns only when it is done. An
        /// exception thrown inside reaches the test, and values set in the closure can be read
        /// right after.
        /// </summary>
        private void OnUi(Action action)
        {
            window.Window.Invoke(action);
        }

        /// <summary>
        /// Reads a named private field of the main window, such as "clens" or "localization", so
        /// tests build windows with the same fonts, images and settings the program uses.
        /// </summary>
        private T Window<T>(string name)
        {
            return Field<T>(window.Window, name);
        }

        /// <summary>
        /// GetMethod with NonPublic|Instance searches the owner's class and its bases, so it finds
        /// protected members inherited from Control, such as OnClick, as well as the form's own
        /// private handlers.
        /// </summary>
        private void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Clicks one of the program's buttons (OmniButton is a label) on the UI thread without
        /// waiting, since a click may open a modal message box.
        /// </summary>
        private void Click(object owner, string button)
        {
            // The field is read on the test thread; only the click itself is queued to the UI
            // thread.
            Control control = Field<Control>(owner, button);
            // BeginInvoke returns at once. With Invoke, a click that opens a modal box would hold
            // the test until the box closed, and no one could answer it.
            window.Window.BeginInvoke(new Action(() => Call(control, "OnClick", EventArgs.Empty)));
        }

        /// <summary>
        /// Builds a window on the UI thread and shows it as the menu does (without blocking the
        /// test in its dialog loop).
        /// </summary>
        private T Open<T>(Func<T> create) where T : Form
        {
            T form = null;
            // Show with the main window as owner is modeless, so Invoke returns as soon as the
            // form is shown and the test can fill and click it.
            OnUi(() => { form = create(); form.Show(window.Window); });
            return form;
        }

        private T WaitForForm<T>() where T : Form
        {
            T form = null;
            // OpenForms belongs to the UI thread, so each poll reads it there. The first open form
            // of type T is taken, and the assert fails if none appears before WaitFor gives up.
            Assert.True(WaitFor(() => { OnUi(() => form = Application.OpenForms.OfType<T>().FirstOrDefault()); return form != null; }));
            return form;
        }

        /// <summary>
        /// Waits for the program's message box, answers it with the named button (closes it when
        /// none is named) and gives its title.
        /// </summary>
        private string Answer(string button = null)
        {
            OmniTitledMessageBox box = WaitForForm<OmniTitledMessageBox>();
            string title = null;
            // The title is read before answering, because once the box is closed its controls may
            // already be disposed.
            OnUi(() => title = Field<OmniLabel>(box, "titleOmniLabel").Text);
            if (button == null)
                OnUi(box.Close);
            else
                Click(box, button);
            // Closing can end in disposal or only in hiding, so either counts as answered.
            Assert.True(WaitFor(() => box.IsDisposed || !box.Visible));
            return title;
        }

        private string Title(string message)
        {
            // Builds the key "MessageBox." + message + ".Title"; for example,
            // "Show_ResetTrackingData" looks up "MessageBox.Show_ResetTrackingData.Title".
            // Comparing against the localized text keeps the asserts independent of the language.
            return Window<LocalizationManager>("localization").GetString("MessageBox." + message + ".Title");
        }

        /// <summary>
        /// Streams what the program asks for at the start (step trigger and gamepad data), so the
        /// walk of the device stand-in counts steps for the current user.
        /// </summary>
        private void Walk()
        {
            // Starts from a selection with everything off, so only the two streams the program
            // asks for at start are turned on.
            MotionDataSelection selection = MotionDataSelection.AllOff();
            selection.StepTrigger = true;
            selection.GamePadData = true;
            Api.SetStreamingMotionData(selection);
        }

        /// <summary>
        /// An account made on the service (not on this computer), with its address, info and one
        /// walked session of 500 steps; gives its ID.
        /// </summary>
        private static string Register(string name)
        {
            // RegisterUser answers with a tuple whose Item2 is the account as the service created
            // it, holding its id. The status value 1 is the one
            // PasswordChangeKeepsTheAccountVerified expects to survive a password change.
            string id = new RegistrationManager(false).RegisterUser(new User { username = name, password = Password, email = name + "@example.com", status = 1 }).Item2.id;
            // Logs in to the service as the new account; the address, info and session below are
            // stored under its id.
            UserManager server = new UserManager(false, name, Password);
            server.SaveUserAddress(new UserAddress { userId = id, country = "Canada", state = "Ontario", zipCode = "K1A" });
            server.SaveUserInfo(new UserInfo { userId = id, gender = "Female", weight = 140, height = 66, strideLength = 20, birthYear = 1990 });
            // These 500 steps are what ExistingAccount... expects as LifetimeSteps after download,
            // and the base that BadCredentials... expects the synced total to exceed.
            server.PostStepSession(new UserSession { userId = id, created = "20240101T100000Z", steps = 500, distance = 0.2, calories = 30, durationSec = 300 });
            return id;
        }

        private void RemoveIfThere(params string[] names)
        {
            // Only names still taken are removed, so a finally block works whether the test failed
            // before creating a profile or after it had already removed one.
            foreach (string name in names.Where(Api.UserNameIsTaken))
                Api.RemoveUser(name);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void FirstRunWithNoProfilesCreatesTheDefaultUser(bool profiles)
        {
            // Removes every profile, including ones other tests made; this is possible only
            // because tests in the collection do not run at the same time.
            foreach (string name in Api.GetUserList())
                Api.RemoveUser(name);
            CommandLineEnables clens = Window<CommandLineEnables>("clens");
            clens.EnableProfileCreation = profiles;
            try
            {
                // Runs the main window's Load handler again with no profiles. BeginInvoke is used
                // because with profile creation on, a NoUsersWarningForm opens and must be
                // answered from the test.
                window.Window.BeginInvoke(new Action(() => Call(window.Window, "MediumMainForm_Load", null, EventArgs.Empty)));
                // PROFILES asks first; Continue goes on with the default profile.
                if (profiles)
                    Click(WaitForForm<NoUsersWarningForm>(), "noneOmniButton");
                // Exactly one profile must remain, named DefaultUser, and it must be the current
                // one.
                Assert.True(WaitFor(() => Api.GetUserList().SequenceEqual(new[] { "DefaultUser" })));
                Assert.Equal("DefaultUser", Api.GetUserData().Name);
            }
            finally
            {
                // clens is the main window's own object, so the flag is put back for the tests
                // that follow.
                clens.EnableProfileCreation = false;
            }
        }

        [Fact]
        public void LocalProfilesAreCreatedEditedSwitchedRemovedAndLoadBack()
        {
            string name = NewName(), renamed = NewName(), other = NewName();
            CustomFonts fonts = Window<CustomFonts>("customFonts");
            PreLoadedImages images = Window<PreLoadedImages>("images");
            CommandLineEnables clens = Window<CommandLineEnables>("clens");
            LocalizationManager localization = Window<LocalizationManager>("localization");
            try
            {
                NewLocalUserForm create = Open(() => new NewLocalUserForm(fonts, Api, images, clens, localization));
                OnUi(() => Field<OmniTextBox>(create, "usernameOmniTextBox").Text = name);
                Click(create, "createProfileOmniButton");
                // ReturnData becomes non-null once the form has created the profile; the new
                // profile is then current.
                Assert.True(WaitFor(() => create.ReturnData != null));
                Assert.Equal(name, Api.GetUserData().Name);
                Assert.False(Api.IsOnlineAccount(name));

                NewLocalUserForm again = Open(() => new NewLocalUserForm(fonts, Api, images, clens, localization));
                OnUi(() => Field<OmniTextBox>(again, "usernameOmniTextBox").Text = name);
                Click(again, "createProfileOmniButton");
                // The second create with the same name must be refused with the name-taken box.
                // Answer closes the box, and Single shows that no second profile was added.
                Assert.Equal(Title("Show_CreateProfile_UserNameTaken"), Answer());
                Assert.Single(Api.GetUserList(), name);
                // The refused form stays open, so the test closes it itself.
                OnUi(again.Close);

                // Edits the current profile, so the rename applies to the profile just made.
                ModifyLocalUserForm edit = Open(() => new ModifyLocalUserForm(fonts, Api, images, Api.GetUserData(), clens, localization));
                OnUi(() => Field<OmniTextBox>(edit, "usernameOmniTextBox").Text = renamed);
                Click(edit, "modifyProfileOmniButton");
                Assert.True(WaitFor(() => edit.ReturnData != null));
                Assert.Equal(renamed, Api.GetUserData().Name);

                // Creating a profile makes it current (ProfileNamesAreUnique relies on this too),
                // so the renamed one is selected again before it is removed.
                Api.CreateDefaultUser(other);
                Api.SetCurrentUser(renamed);
                Assert.Equal(renamed, Api.GetUserData().Name);
                Api.RemoveUser();
                Assert.False(Api.UserNameIsTaken(renamed));

                // The next start reads the same file.
                ConfigurationData loaded = ConfigurationData.Load(false, clens, localization, s => { });
                Assert.Contains(other, loaded.UserList.Select(u => u.Name));
                Assert.DoesNotContain(renamed, loaded.UserList.Select(u => u.Name));
                Assert.Equal(Api.GetUserData().Name, loaded.LastUser);
            }
            finally
            {
                RemoveIfThere(name, renamed, other);
            }
        }

        [Fact]
        public void NewOnlineAccountAppearsOnTheServerWithItsAddressAndInfo()
        {
            string name = NewName();
            // CreateOnlineAccount returns a status text and the new profile, whose UserID the
            // service checks below use.
            var created = Api.CreateOnlineAccount(new BasicUserProfile { Name = name, Password = Password, Email = name + "@example.com", WeightLBS = 180, Address = new OmniConnectUserAddress { Country = "USA", State = "Texas", Zipcode = "78701" } });
            try
            {
                Assert.Equal("OK", created.Item1);
                // A separate service client logged in with the new credentials confirms that the
                // email, address and weight were all stored on the service, not only locally.
                UserManager server = new UserManager(false, name, Password);
                Assert.Equal(name + "@example.com", server.DownloadUser().Item2.email);
                Assert.Equal("Texas", server.DownloadUserAddress(created.Item2.UserID).Item2.state);
                Assert.Equal(180, server.DownloadUserInfo(created.Item2.UserID).Item2.weight);
                Assert.True(Api.IsOnlineAccount(name));
                Assert.Equal(name, Api.GetUserData().Name);
            }
            finally
            {
                RemoveIfThere(name);
            }
        }

        [Fact]
        public void ExistingAccountIsDownloadedByNameAndPasswordAndAWrongPasswordRefused()
        {
            string name = NewName();
            Register(name);
            try
            {
                // A wrong password gives "Unauthorized", and no local profile is left behind for
                // that name.
                Assert.Equal("Unauthorized", Api.DownloadOnlineAccount(name, "wrongpw").Item1);
                Assert.False(Api.UserNameIsTaken(name));

                var downloaded = Api.DownloadOnlineAccount(name, Password);
                Assert.Equal("OK", downloaded.Item1);
                BasicUserProfile profile = Api.GetUserData();
                // Address state, weight and lifetime steps all come from the service (Register's
                // Ontario, 140 and 500 steps), proving the download fetches the address, the info
                // and the stats.
                Assert.Equal((name, "Ontario", 140, 500UL), (profile.Name, profile.Address.State, profile.WeightLBS, profile.LifetimeSteps));
                Assert.True(profile.Online);
            }
            finally
            {
                RemoveIfThere(name);
            }
        }

        [Fact]
        public void EditedAccountReachesTheServer()
        {
            string name = NewName(), id = Register(name);
            Api.DownloadOnlineAccount(name, Password);
            try
            {
                ModifyOnlineUserForm edit = Open(() => new ModifyOnlineUserForm(Window<CustomFonts>("customFonts"), Api, Window<PreLoadedImages>("images"), Api.GetUserData(), Window<CommandLineEnables>("clens"), Window<LocalizationManager>("localization")));
                OnUi(() => Field<OmniTextBox>(edit, "stateOmniTextBox").Text = "Quebec");
                Click(edit, "modifyAccountOmniButton");
                Assert.True(WaitFor(() => edit.ReturnData != null));
                // The new state is checked on the service under the account's id and then in the
                // local profile, so the edit must reach both.
                Assert.Equal("Quebec", new UserManager(false, name, Password).DownloadUserAddress(id).Item2.state);
                Assert.Equal("Quebec", Api.GetUserData().Address.State);
            }
            finally
            {
                RemoveIfThere(name);
            }
        }

        /// <summary>
        /// Opens Modify from the main menu and unlocks it with the password, as a user does.
        /// </summary>
        private ModifyOnlineUserForm OpenModify(string password)
        {
            // Goes through the menu handler as a user would. BeginInvoke keeps the test free while
            // the access window waits for a password.
            window.Window.BeginInvoke(new Action(() => Call(window.Window, "User_Modify_Click", null, null)));
            ModifyAccessForm login = WaitForForm<ModifyAccessForm>();
            OnUi(() => Field<OmniTextBox>(login, "passwordOmniTextBox").Text = password);
            Click(login, "loginOmniButton");
            return WaitForForm<ModifyOnlineUserForm>();
        }

        [Fact]
        public void PasswordChangeKeepsTheAccountVerified()
        {
            string name = NewName();
            Register(name);
            Api.DownloadOnlineAccount(name, Password);
            // The main window takes the downloaded profile, as from its download window.
            OnUi(() => Call(window.Window, "HandleUserStatusChangedEvents"));
            try
            {
                // Opening Modify needs the current password, so the login is also checked before
                // the change.
                ModifyOnlineUserForm edit = OpenModify(Password);
                OnUi(() =>
                {
                    Field<OmniTextBox>(edit, "passwordOmniTextBox").Text = NewPassword;
                    Field<OmniTextBox>(edit, "passwordAgainOmniTextBox").Text = NewPassword;
                });
                Click(edit, "modifyAccountOmniButton");
                Assert.True(WaitFor(() => edit.ReturnData != null));
                // Logging in with NewPassword proves the change reached the service; the status
                // read back is the value Register set.
                Assert.Equal(1, new UserManager(false, name, NewPassword).DownloadUser().Item2.status);
                Assert.True(Api.GetUserData().IsVerified());

                // Opening Modify again with the new password shows that the local login accepts it
                // too; the form is then closed.
                OnUi(OpenModify(NewPassword).Close);
            }
            finally
            {
                RemoveIfThere(name);
            }
        }

        [Fact]
        public void BadCredentialsAreFixedInTheLoginWindowAndTheWalkIsSyncedThen()
        {
            string name = NewName(), id = Register(name);
            Api.DownloadOnlineAccount(name, Password);
            Walk();
            try
            {
                // The password changed elsewhere: the sync is refused and the walked session kept.
                new UserManager(false, name, Password).UpdateUser(new User { id = id, username = name, email = name + "@example.com", password = NewPassword, status = 1 });
                // At least 5 walked steps ensure there is a session waiting to be synced.
                Assert.True(WaitFor(() => Api.GetUserData().Steps >= 5));
                // The local password is now stale, so the sync is refused, the profile is flagged
                // dirty and its unsent sessions are kept.
                Assert.Equal("Unauthorized", Api.SyncAccount(null));
                Assert.True(Api.GetUserData().UsernamePasswordDirty);
                Assert.NotEmpty(Api.GetUserData().StepSessions);

                ModifyAccessForm login = Open(() => new ModifyAccessForm(Window<CustomFonts>("customFonts"), Api.GetUserData(), Api, Window<PreLoadedImages>("images"), Window<CommandLineEnables>("clens"), Window<LocalizationManager>("localization")));
                OnUi(() => Field<OmniTextBox>(login, "passwordOmniTextBox").Text = NewPassword);
                Click(login, "loginOmniButton");
                // A correct password shows the success box, and the window then asks for a sync
                // through CloseAndSync.
                Assert.Equal(Title("Show_TestProfile_Success"), Answer());
                Assert.True(WaitFor(() => login.ReturnType == FormReturn.CloseAndSync));
                Assert.False(Api.GetUserData().UsernamePasswordDirty);

                // With the fixed credentials the sync succeeds and empties the sessions. The
                // service total rising above Register's 500 proves the walked steps were posted.
                Assert.Equal("OK", Api.SyncAccount(null));
                Assert.Empty(Api.GetUserData().StepSessions);
                Assert.True(new UserManager(false, name, NewPassword).DownloadUserStats(id).Item2[0].totalSteps > 500);
            }
            finally
            {
                RemoveIfThere(name);
            }
        }

        [Fact]
        public void SyncPostsTheWalkedSessionAndBringsTheStatsBack()
        {
            string name = NewName();
            var created = Api.CreateOnlineAccount(new BasicUserProfile { Name = name, Password = Password, Email = name + "@example.com" });
            Walk();
            try
            {
                Assert.True(WaitFor(() => Api.GetUserData().Steps >= 5));
                Assert.Equal("OK", Api.SyncAccount(null));

                // Reads the first stats entry of the new account; an account with no earlier
                // sessions should hold only the walked steps.
                long posted = new UserManager(false, name, Password).DownloadUserStats(created.Item2.UserID).Item2[0].totalSteps;
                Assert.True(posted >= 5);
                // The lifetime total is brought back from the service, so it can be no lower than
                // what was posted.
                Assert.True(Api.GetUserData().LifetimeSteps >= (ulong)posted);
                Assert.Empty(Api.GetUserData().StepSessions);
            }
            finally
            {
                RemoveIfThere(name);
            }
        }

        [Fact]
        public void AWalkedSessionStaysWithItsWalkerWhenAProfileIsCreatedOrTheWalkerRemoved()
        {
            string name = NewName(), other = NewName();
            var created = Api.CreateOnlineAccount(new BasicUserProfile { Name = name, Password = Password, Email = name + "@example.com" });
            Walk();
            try
            {
                Assert.True(WaitFor(() => Api.GetUserData().Steps >= 5));
                // Creating another profile while one is walking sends the walker's session to the
                // service, and the new current profile starts with no sessions.
                Api.CreateDefaultUser(other);
                Assert.Empty(Api.GetUserData().StepSessions);
                UserManager server = new UserManager(false, name, Password);
                Assert.True(WaitFor(() => server.DownloadUserStats(created.Item2.UserID).Item2.Any(s => s.totalSteps >= 5)));

                Api.SetCurrentUser(name);
                // A baseline, so the wait below sees fresh steps counted for this profile again.
                ulong steps = Api.GetUserData().Steps;
                Assert.True(WaitFor(() => Api.GetUserData().Steps >= steps + 5));
                // Removing the walker must not hand its steps to the profile selected next; other
                // still has no sessions.
                Api.RemoveUser();
                Api.SetCurrentUser(other);
                Assert.Empty(Api.GetUserData().StepSessions);
            }
            finally
            {
                RemoveIfThere(name, other);
            }
        }

        [Fact]
        public void VerificationEmailIsResentForAnUnverifiedAccount()
        {
            string name = NewName();
            Api.CreateOnlineAccount(new BasicUserProfile { Name = name, Password = Password, Email = name + "@example.com" });
            try
            {
                // A newly created account is unverified, so resending the verification email is
                // allowed and returns "OK".
                Assert.False(Api.GetUserData().IsVerified());
                Assert.Equal("OK", Api.ResendVerificationEmail());
            }
            finally
            {
                RemoveIfThere(name);
            }
        }

        [Fact]
        public void ForgottenPasswordIsResetWithTheMailedKey()
        {
            string name = NewName();
            Register(name);
            ResetPasswordForm reset = Open(() => new ResetPasswordForm(Window<CustomFonts>("customFonts"), Api, name, Window<PreLoadedImages>("images"), Window<CommandLineEnables>("clens"), Window<LocalizationManager>("localization")));
            // Opening the window asks the service to mail the key.
            Assert.True(WaitFor(() => window.Server.ResetKeys.ContainsKey(name)));
            OnUi(() =>
            {
                Field<OmniTextBox>(reset, "resetKeyOmniTextBox").Text = window.Server.ResetKeys[name];
                Field<OmniTextBox>(reset, "passwordOmniTextBox").Text = NewPassword;
                Field<OmniTextBox>(reset, "confirmPasswordOmniTextBox").Text = NewPassword;
            });
            Click(reset, "resetOmniButton");
            // ReturnPassword is set only after the reset succeeds; a login with the new password
            // then confirms it on the service.
            Assert.True(WaitFor(() => reset.ReturnPassword == NewPassword));
            Assert.Equal("OK", new UserManager(false, name, NewPassword).DownloadUser().Item1);
        }

        [Fact]
        public void TrackingWindowShowsTheWalkAndResetClearsTheSession()
        {
            string name = NewName();
            Api.CreateDefaultUser(name);
            Walk();
            // Opened for a local profile while walking, so the session labels must rise from the
            // walked steps.
            MediumTrackingDataForm tracking = Open(() => new MediumTrackingDataForm(Window<CustomFonts>("customFonts"), Api, Window<PreLoadedImages>("images"), Window<CommandLineEnables>("clens"), Window<LocalizationManager>("localization"), 300, (s, e, f) => { }, (s, e) => { }, (s, e) => { }));
            Func<string, string> shown = label => { string text = null; OnUi(() => text = Field<OmniLabel>(tracking, label).Text); return text; };
            // The label may group thousands, for example "1,234"; AllowThousands parses that with
            // the current culture's separator.
            Func<ulong> steps = () => ulong.Parse(shown("sessionStepsOmniLabel"), NumberStyles.AllowThousands);
            try
            {
                Assert.True(WaitFor(() => steps() >= 10));
                Assert.NotEqual("0", shown("sessionCaloriesOmniLabel"));
                Assert.EndsWith("mi", shown("sessionDistanceOmniLabel"));
                ulong lifetime = Api.GetUserData().LifetimeSteps;

                Click(tracking, "resetSessionDataOmniButton");
                // Reset asks first; answering Yes must clear the session count shown, while
                // lifetime steps never go down.
                Assert.Equal(Title("Show_ResetTrackingData"), Answer("yesOmniButton"));
                Assert.True(WaitFor(() => steps() < 10));
                Assert.True(Api.GetUserData().LifetimeSteps >= lifetime);
            }
            finally
            {
                // CloseForm is used instead of Close, and it runs before the profile is removed.
                tracking.CloseForm();
                RemoveIfThere(name);
            }
        }

        [Theory]
        [InlineData("online", "ab", false)]
        [InlineData("online", "abc", true)]
        [InlineData("online", "with space", false)]
        [InlineData("local", "a", true)]
        [InlineData("password", "12345", false)]
        [InlineData("password", "pass word", true)]
        public void NamesAndPasswordsFollowTheFormsRules(string kind, string text, bool valid)
        {
            // Chooses the online name, local name or password pattern, all taken from
            // BasicUserProfile, so the cases check the same rules the forms use.
            string pattern = kind == "online" ? BasicUserProfile.GetUserNameRegex() : kind == "local" ? BasicUserProfile.GetLocalUserNameRegex() : BasicUserProfile.GetPasswordRegex();
            Assert.Equal(valid, Regex.IsMatch(text, pattern));
        }

        [Fact]
        public void ProfileNamesAreUnique()
        {
            string name = NewName(), other = NewName();
            Api.CreateDefaultUser(name);
            Api.CreateDefaultUser(other);
            try
            {
                // A second profile with a taken name throws InvalidOperationException; renaming
                // the current profile to a taken name must also throw.
                Assert.Throws<InvalidOperationException>(() => Api.CreateDefaultUser(name));
                Assert.ThrowsAny<Exception>(() => Api.RenameUser(name));
                // Neither refused call changed the selection: the last created profile stays
                // current.
                Assert.Equal(other, Api.GetUserData().Name);
            }
            finally
            {
                RemoveIfThere(name, other);
            }
        }

        [Fact]
        public void RemovingTheCurrentProfileSelectsTheNextOneOrElseThePrevious()
        {
            string first = NewName(), second = NewName(), third = NewName();
            foreach (string name in new[] { first, second, third })
                Api.CreateDefaultUser(name);
            try
            {
                // Order is first, second, third. Removing second selects the next one, third;
                // third is then last, so removing it falls back to the previous one, first.
                Api.SetCurrentUser(second);
                Api.RemoveUser();
                Assert.Equal(third, Api.GetUserData().Name);
                Api.RemoveUser();
                Assert.Equal(first, Api.GetUserData().Name);
            }
            finally
            {
                RemoveIfThere(first, second, third);
            }
        }

        [Fact]
        public void NameTakenOnTheServerIsRefusedAndNothingIsKept()
        {
            string name = NewName();
            Register(name);
            // The name already exists on the service, so creation is refused with a null profile
            // and no local profile is kept.
            var created = Api.CreateOnlineAccount(new BasicUserProfile { Name = name, Password = Password, Email = name + "@example.com" });
            Assert.Equal("UserAlreadyExistsError", created.Item1);
            Assert.Null(created.Item2);
            Assert.False(Api.UserNameIsTaken(name));
        }

        [Fact]
        public void ResetNeedsAKnownNameAndTheMailedKey()
        {
            string name = NewName();
            Register(name);
            // An unknown name gets no key. A wrong key then fails the reset, and the old password
            // still logs in.
            Assert.False(Api.SendResetPasswordKey(NewName()));
            Assert.True(Api.SendResetPasswordKey(name));
            Assert.Equal(TestUsernamePasswordResult.Failure, Api.ResetPassword(name, NewPassword, "wrongkey"));
            Assert.Equal("OK", new UserManager(false, name, Password).DownloadUser().Item1);
        }

        [Fact]
        public void ResetClearsTheSessionButKeepsTheLifetimeTotals()
        {
            BasicUserProfile profile = new BasicUserProfile { WeightLBS = 200 };
            // 2300 steps give 1.0 mile at this profile's rate; calories are weight / 2028.4 ×
            // steps, so 200 / 2028.4 × 2300 ≈ 226.78.
            profile.AddStep(2300);
            Assert.Equal(1.0, profile.DistanceMiles, 3);
            Assert.Equal(200 / 2028.4 * 2300, profile.Calories, 6);

            // Only the session figures are cleared; the lifetime totals keep the 2300 steps and
            // the 1.0 mile.
            profile.ResetStatistics();
            Assert.Equal((0UL, 0.0, 0.0), (profile.Steps, profile.DistanceMiles, profile.Calories));
            Assert.Equal(2300UL, profile.LifetimeSteps);
            Assert.Equal(1.0, profile.LifetimeDistanceMiles, 3);
        }
    }
}
