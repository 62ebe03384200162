/*
 * Runs a settings page that reads an optional company picture and a large form of company,
 * attendance, approval, e-mail, security and portal options, then saves them as one parameters
 * record. On every request, Page_Load runs before the save button's handler and captures two
 * things from the post: the uploaded picture and the colour picked in each of the eight colour
 * boxes. On the first request only, it also fills the colour, schedule and time-zone choices.
 * ButtonSave_Click validates the extra-time step, saves the picture, and copies the current
 * parameters. It overwrites that copy field by field from the controls, hands it to
 * SaveParameters, then reloads the parameters and pushes the cloud flag from what was reloaded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.Data;
using DevExpress.Web.ASPxTreeList;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.portal.logic;
using DevExpress.Web.ASPxHtmlEditor;
using System.Security.Policy;
using System.DirectoryServices.AccountManagement;
using time.track.utils;

public partial class Configurations_Configuration : BasePage
{
    // The company picture chosen in the upload control, when one came with this request.
    private Bitmap companyPhoto;

    /// <summary>
    /// Because this runs before the click handler on a post, companyPhoto and the colour boxes'
    /// BackColor are already set by the time ButtonSave_Click reads them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The Bitmap is decoded from the upload stream on any request that carries a file, not
        // only on a save; a file that is not a readable image makes the Bitmap constructor throw
        // here.
        if (FileUploadCompanyPhoto.HasFile) companyPhoto = new Bitmap(FileUploadCompanyPhoto.FileContent);

        // The colour boxes offer a few named colours, the markup's own one selected; on a post the
        // chosen colour becomes the box's BackColor, which ButtonSave_Click stores.
        foreach (var box in new[] { ASPxComboBoxColor, ASPxComboBoxTextColor, ASPxComboBoxCorFeriados, ASPxComboBoxTextoFeriados,
                     ASPxComboBoxExceptionsBackColor, ASPxComboBoxExceptionsTextColor, ASPxComboBoxApprovalsBackColor, ASPxComboBoxApprovalsTextColor })
            if (!IsPostBack)
                foreach (var color in new[] { "White", "Black", "Gray", "Red", "Orange", "Yellow", "Green", "Blue" })
                    box.Items.Add(new ListItem(color) { Selected = color == box.BackColor.Name });
            else if (box.SelectedItem != null)
                box.BackColor = Color.FromName(box.SelectedItem.Value);
        // On a post nothing below runs, so the schedule and time-zone boxes are not given a second
        // copy of their items on each round trip.
        if (IsPostBack) return;

        // The choices of the two combo boxes; none is selected until the user picks one.
        foreach (DataRow dr in TimeTrackLogic.Logic.Parameters.AllAuxTab.Schedules.Rows)
            ASPxComboBoxDefaultSchedule.Items.Add(new ListItem(dr["name"].ToString(), dr["idSchedules"].ToString()));
        // Each item shows the zone's display name but keeps its Id as the value, and that Id is
        // what ButtonSave_Click stores as GmtTime.
        foreach (var timeZone in TimeZoneInfo.GetSystemTimeZones())
            ASPxComboBoxGmtTime.Items.Add(new ListItem(timeZone.DisplayName, timeZone.Id));
    }

    /// <summary>
    /// Whatever happens inside the guarded block, the reload and the success alert at the end
    /// always run, so the user can see an error alert followed by a success alert in the same
    /// request.
    /// </summary>
    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        // When the auxiliary parameters table is null, no form value and no picture is saved. The
        // parameters are still reloaded and success is still reported.
        if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Parameters != null)
        {
            int minTimeForExtraHours;
            // Convert.ToInt32 on this text box throws for empty or non-numeric text, which ends
            // the handler before anything is saved; the spin edits read through Value below get 0
            // from a null value instead.
            int tempMinTime = Convert.ToInt32(ASPxTextBoxMinTimeForExtraHours.Text);
            // The value is forced to at least 1 so that the modulo test below never divides by
            // zero. For example, 0 or -5 shows this alert and continues as 1.
            if (tempMinTime <= 0)
            {
                ShowAlertBox(Resx.TheNumberOfMinutesOfExtraTimeMustBeGreaterThan0, "Error");
                tempMinTime = 1;
            }
            // Only divisors of 60 that are at most 60 are kept. A value of 15 gives 60 % 15 = 0
            // and is saved as 15. A value of 7 gives remainder 4, and 120 gives 60 % 120 = 60;
            // both fall to the else branch.
            if (60 % tempMinTime == 0 && tempMinTime <= 60)
                minTimeForExtraHours = tempMinTime;
            else
            {
                // A rejected step is not left unchanged; it is saved as 1 minute together with
                // every other field, and the error alert is only informational.
                minTimeForExtraHours = 1;
                ShowAlertBox(Resx.ErrorSavingExtraTimeTheValueMustBeMultipleAndLessThan60, "Error");
            }

            // The picture is written before the parameters and independently of them, under a
            // fixed file name and the all-nines identifier, so it is kept even if a later
            // conversion throws.
            if (companyPhoto != null)
                TimeTrackLogic.Logic.DbMethods.saveEmployeeProfilePicture(Utils.Bitmap2Bytes(companyPhoto), "company.jpg", "99999999-9999-9999-9999-999999999999");

            Parameters pm = TimeTrackLogic.Logic.Parameters.ShallowCopy();

            // Text boxes are copied exactly as typed, with no trimming or checks; a cleared box
            // saves an empty string.
            pm.ParametersDto.CompanyName = ASPxTextBoxCompanyName.Text;
            pm.ParametersDto.CompanyNIF = ASPxTextBoxNIF.Text;
            pm.ParametersDto.CompanyAddress = ASPxTextBoxAddress.Text;
            pm.ParametersDto.CompanyZipCode = ASPxTextBoxPostalCode.Text;
            pm.ParametersDto.CompanyCity = ASPxTextBoxCity.Text;
            pm.ParametersDto.CompanyPhone = ASPxTextBoxPhone.Text;
            pm.ParametersDto.CompanyFax = ASPxTextBoxFax.Text;
            pm.ParametersDto.CompanyCountry = ASPxTextBoxCountry.Text;
            pm.ParametersDto.CompanyEmail = ASPxTextBoxEmail.Text;

            // Each check box maps straight to one boolean, so an unticked box saves false rather
            // than leaving the stored value.
            pm.ParametersDto.IgnoreHolidays = ASPxCheckBoxIgnoreHolidays.Checked;
            pm.ParametersDto.AutomaticOutOnDayEnd = ASPxCheckBoxAutomaticOutOnDayEnd.Checked;
            pm.ParametersDto.GenerateExceptionsOnExtraHours = ASPxCheckBoxGenerateExceptionsOnExtraHours.Checked;
            pm.ParametersDto.ScheduleEntryAndExitHourFixed = ASPxCheckBoxScheduleEntryAndExitHourFixed.Checked;
            pm.ParametersDto.HiddeExtraHoursOnDayWithSchedule = ASPxCheckBoxHiddeExtraHours.Checked;

            // This and the other fields read through Text share the failure described for the
            // extra-time box; an empty box stops the save.
            pm.ParametersDto.TimeBetweenMovs = Convert.ToInt32(ASPxTextBoxTimeBetweenMovs.Text);
            pm.ParametersDto.MinTimeForExtraHours = minTimeForExtraHours;
            pm.ParametersDto.AlwaysDiscountLateTime = ASPxCheckBoxAlwaysDiscountLateTime.Checked;


            // The whole DateTime of each time editor is assigned, date part included, for both the
            // start and end of the night extra-hours window.
            pm.ParametersDto.ExtraHourNightShift = ASPxTimeEditStartNightExtraHours.DateTime;
            pm.ParametersDto.ExtraHourNightShiftEnd = ASPxTimeEditEndNightExtraHours.DateTime;
            // Read through Text rather than Value, so an empty spin edit throws here instead of
            // saving 0.
            pm.ParametersDto.TimeToCheckOnStart = Convert.ToInt32(ASPxSpinEditTimeToCheckOnStart.Text);
            pm.ParametersDto.RoundParamExtraHours = ASPxCheckBoxRoundParamExtraHours.Checked;
            pm.ParametersDto.IpServer = ASPxTextBoxIpServer.Text;
            pm.ParametersDto.AutomaticAnalyseMovs = ASPxCheckBoxAutoAnaliseMovs.Checked;
            pm.ParametersDto.RoundExtraHours = ASPxCheckBoxExtraTime3030.Checked;
            pm.ParametersDto.CheckMovsOnInit = ASPxCheckBoxMovsOnInit.Checked;
            pm.ParametersDto.AutomaticRecalcData = ASPxCheckBoxAutomaticRecalc.Checked;
            pm.ParametersDto.ExtraHoursDiscountTolerancePeriod = ASPxCheckBoxExtraHoursDiscountTolerancePeriod.Checked;
            pm.ParametersDto.AbsenceInNotFullWork = ASPxCheckBoxAbsenceInNotFullWork.Checked;
            pm.ParametersDto.IgnoreExtraHours = ASPxCheckBoxIgnoreExtraHours.Checked;
            pm.ParametersDto.FaultInCaseOfLateEntryOrEarlyExit = ASPxCheckBoxFaultInCaseOfLateEntryOrEarlyExit.Checked;
            pm.ParametersDto.FaultInCaseOfLateEntryOrEarlyExitBreaks = ASPxCheckBoxFaultInCaseOfLateEntryOrEarlyExitBreaks.Checked;
            pm.ParametersDto.ToleranceCountToLateEntry = ASPxCheckBoxToleranceCountToLateEntry.Checked;
             pm.ParametersDto.BreakCountToLateTime = ASPxCheckBoxBreakCountToLateTime.Checked;
            pm.ParametersDto.AllDaysInReports = ASPxCheckBoxAllDaysInReports.Checked;
            pm.ParametersDto.DiscountOneHourDinnerAfter20h = ASPxCheckBoxDiscountOneHourDinnerAfter20h.Checked;
            pm.ParametersDto.DiscountAbsencesFromExpectedHours = ASPxCheckBoxDiscountAbsencesFromExpectedHours.Checked;
            // Spin edits read through Value: a null value converts to 0, and a decimal value is
            // rounded half to even by Convert, so 2.5 becomes 2 and 3.5 becomes 4.
            pm.ParametersDto.MaxLateMonth = Convert.ToInt32(ASPxSpinEditMaxLate.Value);
            pm.ParametersDto.ShowAbsencesColor = ASPxCheckBoxShowAbsencesColor.Checked;
            pm.ParametersDto.NeedApprovedBySuperior = ASPxCheckBoxNeedApprovedBySuperior.Checked;
            pm.ParametersDto.FaultInCaseOfMissingFixedSchedule = ASPxCheckBoxFaultInCaseOfMissingFixedSchedule.Checked;
            // The five extra-hour limits, per work day, non-work day, week, month and year, are
            // stored independently; nothing here checks that they are consistent with each other.
            pm.ParametersDto.MaxExtraHoursWorkDays = Convert.ToInt32(ASPxSpinEditMaxExtraHoursWorkDays.Value);
            pm.ParametersDto.MaxExtraHoursNotWorkDays = Convert.ToInt32(ASPxSpinEditMaxExtraHoursNotWorkDays.Value);
            pm.ParametersDto.MaxExtraHoursWeek = Convert.ToInt32(ASPxSpinEditMaxExtraHoursWeek.Value);
            pm.ParametersDto.MaxExtraHoursMonth = Convert.ToInt32(ASPxSpinEditMaxExtraHoursMonth.Value);
            pm.ParametersDto.MaxExtraHoursYear = Convert.ToInt32(ASPxSpinEditMaxExtraHoursYear.Value);

            // Stores the editor's full DateTime, like the night-shift bounds above.
            pm.ParametersDto.DoNotCountExtraHoursBefore = ASPxTimeEditDoNotCountExtraHoursBefore.DateTime;
            pm.ParametersDto.ExtraHoursSundayFullTime = ASPxCheckBoxExtraHoursSundayFullTime.Checked;
            pm.ParametersDto.ApprovalByLevels = ASPxCheckBoxApprovalByLevels.Checked;
            // Like the other Text-based reads, an empty or non-numeric level-up day count throws
            // before SaveParameters is reached.
            pm.ParametersDto.NumberDaysRaiseApprovalLevel = Convert.ToInt32(ASPxSpinEditNumberDaysToLevelUpApproval.Text);
            pm.ParametersDto.RequiredNumberOfApprovals = ASPxCheckBoxRequiredNumberOfApprovals.Checked;
            // The required-approvals count is saved even when its check box on the line above is
            // unticked, so both values are stored as entered.
            pm.ParametersDto.NumberOfApprovals = Convert.ToInt32(ASPxSpinEditNumberRequiredApprovals.Text);
            pm.ParametersDto.ApprovalVacationsRequired = ASPxCheckBoxApprovalVacationsRequired.Checked;
            pm.ParametersDto.ApprovalAbsencesRequired = ASPxCheckBoxApprovalAbsencesRequired.Checked;
            pm.ParametersDto.ApprovalMovimentsRequired = ASPxCheckBoxApprovalMovimentsRequired.Checked;
            pm.ParametersDto.ApprovalExtraHoursRequired = ASPxCheckBoxApprovalExtraHoursRequired.Checked;
            pm.ParametersDto.ApprovalNewEmployeesRequired = ASPxCheckBoxApprovalNewEmployeesRequired.Checked;
            pm.ParametersDto.ApprovalEditEmployeesRequired = ASPxCheckBoxApprovalEditEmployeesRequired.Checked;
            pm.ParametersDto.ApprovalDeleteEmployeesRequired = ASPxCheckBoxApprovalDeleteEmployeesRequired.Checked;
            pm.ParametersDto.TimeBetweenAccessMovs = Convert.ToInt32(ASPxSpinEditTimeBetweenAccessMovs.Text);
            pm.ParametersDto.AutomaticApproveSystemFaults = ASPxCheckBoxAutomaticApproveSystemFaults.Checked;
            pm.ParametersDto.WorkHoursOnlyInScheduleTime = ASPxCheckBoxWorkHoursOnlyInScheduleTime.Checked;
            pm.ParametersDto.ApprovalLevelUp = ASPxCheckBoxApprovalLevelUp.Checked;
            pm.ParametersDto.AbsenceInNotApprove = ASPxCheckBoxAbsenceInNotApprove.Checked;
            pm.ParametersDto.AccessTimeMovimentWithWorkCode = ASPxCheckBoxAccessTimeMovimentWithWorkCode.Checked;
            pm.ParametersDto.TimeIgnoreTaskMovs = Convert.ToInt32(ASPxSpinEditTimeIgnoreTaskMovs.Text);
            pm.ParametersDto.AutomaticCloseTask = ASPxCheckBoxAutomaticCloseTask.Checked;
            

            pm.ParametersDto.FullEffectiveHours = ASPxCheckBoxFullEffectiveHours.Checked;
            pm.ParametersDto.IgnoreMovimentsDateGreaterThanToday = ASPxCheckBoxIgnoreMovimentsDateGreaterThanToday.Checked;
            // Page_Load adds the schedules with none selected, so unless the user picks one, an
            // empty string is stored as the default schedule.
            pm.ParametersDto.DefaultSchedule = ASPxComboBoxDefaultSchedule.SelectedItem != null ? ASPxComboBoxDefaultSchedule.SelectedItem.Value.ToString() : "";
            // With no zone chosen, the Windows time-zone Id "GMT Standard Time" is stored instead
            // of an empty value; a chosen item stores the Id from TimeZoneInfo.
            pm.ParametersDto.GmtTime = ASPxComboBoxGmtTime.SelectedItem != null ? ASPxComboBoxGmtTime.SelectedItem.Value.ToString() : "GMT Standard Time";
            pm.ParametersDto.IgnoreSecondsOfMovements = ASPxCheckBoxIgnoreSecondsOfMovements.Checked;
            pm.ParametersDto.NeedToBeInZoneForMovimentsBeAccepted = ASPxCheckBoxNeedToBeInZoneForMovimentsBeAccepted.Checked;
            pm.ParametersDto.LoginAD = ASPxCheckBoxLoginAD.Checked;
            pm.ParametersDto.SendToCloud = ASPxCheckBoxSendToCloud.Checked;
            pm.ParametersDto.UseMonitor = ASPxCheckBoxUseMonitor.Checked;
            pm.ParametersDto.ApprovalByLevelsVacations = ASPxCheckBoxApprovalByLevelsVacations.Checked;
            pm.ParametersDto.ApprovalByLevelsAbsences = ASPxCheckBoxApprovalByLevelsAbsences.Checked;
            pm.ParametersDto.ApprovalByLevelsMoviments = ASPxCheckBoxApprovalByLevelsMoviments.Checked;
            pm.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule = ASPxCheckBoxTypologyExtraHoursOnlyOnDaysWithoutSchedule.Checked;
            pm.ParametersDto.AddMonthlyAbsence = ASPxCheckBoxAddMonthlyAbsence.Checked;
            // The absence tolerance spin edit feeds a field named for work days; a null value
            // saves 0.
            pm.ParametersDto.MaxAbsencesWorkDays = Convert.ToInt32(ASPxSpinEditToleranceAddAbsence.Value);
            pm.ParametersDto.TimeMovementsClassifiedWithWorkCode = ASPxCheckBoxMovimentsAssiduity.Checked;
            pm.ParametersDto.DescriptionToAppearInDaysWithoutSchedule = ASPxTextBoxDescription.Text;
            pm.ParametersDto.MovimentsDashboardShowOnlyLastMov = ASPxCheckBoxMovimentApplication.Checked;
            pm.ParametersDto.MovimentsDashBoardNumberDays = Convert.ToInt32(ASPxSpinEditDaysMov.Value);
            pm.ParametersDto.StartDayOfPeriod = Convert.ToInt32(ASPxSpinEditFirstDay.Value);
            pm.ParametersDto.NumberOfDaysToChangePeriod = Convert.ToInt32(ASPxSpinEditNumberDaysToPass.Value);
            pm.ParametersDto.SmtpServer = ASPxTextBoxSendServerEmails.Text;
            // A null port value converts to 0 like any other Value-based spin edit.
            pm.ParametersDto.SmtpPort = Convert.ToInt32(ASPxSpinEditPortSend.Value);
            pm.ParametersDto.SmtpRelay = ASPxCheckBoxUseSmtp.Checked;
            pm.ParametersDto.SendEmailsInHtml = ASPxCheckBoxSendEmailsHtml.Checked;
            pm.ParametersDto.SmtpSsl = ASPxCheckBoxSslSend.Checked;

            pm.ParametersDto.SmtpUseCredentials = ASPxCheckBoxSendCredentials.Checked;
            pm.ParametersDto.SmtpLogin = ASPxTextBoxLoginSend.Text;
            // A blank password box keeps the password already in the copy, so the stored SMTP
            // password is only replaced when something is typed.
            pm.ParametersDto.SmtpPassword = ASPxTextBoxPassword.Text == "" ? pm.ParametersDto.SmtpPassword : ASPxTextBoxPassword.Text;
            pm.ParametersDto.SmtpTimeout = Convert.ToInt32(ASPxSpinEditTimeSend.Value);
            pm.ParametersDto.SmtpEmail = ASPxTextBoxEmailSend.Text;
            pm.ParametersDto.SmtpName = ASPxTextBoxNameSend.Text;

            pm.ParametersDto.Need2FA = ASPxCheckBoxNeedTwoFactors.Checked;
            // The 2FA minutes are saved whether or not Need2FA is ticked, as are the e-mail and
            // SMS delivery choices below.
            pm.ParametersDto.NumberMinutes2FA = Convert.ToInt32(ASPxSpinEditMaxMinutes.Value);
            pm.ParametersDto.Send2FAByEmail = ASPxCheckBoxCodeAuth.Checked;
            pm.ParametersDto.Send2FABySMS = ASPxCheckBoxCodeAuthSms.Checked;
            pm.ParametersDto.LimitDepartmentVacations = Convert.ToInt32(ASPxSpinEditNumFuncMax.Value);

            // Each colour box's BackColor, set from its selected item in Page_Load, is written as
            // HTML text. For example, picking "Blue" gives Color.FromName("Blue"), which
            // ColorTranslator.ToHtml returns as "Blue".
            pm.ParametersDto.WeekendsBackColor = ColorTranslator.ToHtml(ASPxComboBoxColor.BackColor);
            pm.ParametersDto.WeekendsTextColor = ColorTranslator.ToHtml(ASPxComboBoxTextColor.BackColor);
            pm.ParametersDto.HolidaysBackColor = ColorTranslator.ToHtml(ASPxComboBoxCorFeriados.BackColor);
            pm.ParametersDto.HolidaysTextColor = ColorTranslator.ToHtml(ASPxComboBoxTextoFeriados.BackColor);
            // The pattern is stored as plain text and is not compiled here, so an invalid regular
            // expression is not detected when saving.
            pm.ParametersDto.PortalPasswordRegex = ASPxTextBoxRegular.Text;
            pm.ParametersDto.PortalUseDemo = ASPxCheckBoxPortalDemo.Checked;
            pm.ParametersDto.PortalHideExtraHours = ASPxCheckBoxExtraHoursAssiduity.Checked;
            pm.ParametersDto.PortalHalfDayVacations = ASPxCheckBoxOptionHalfDay.Checked;
            pm.ParametersDto.PortalUnmarkVacations = ASPxCheckBoxDismarkVacations.Checked;
            pm.ParametersDto.PortalShowBirthdays = ASPxCheckBoxBirthdayDash.Checked;
            pm.ParametersDto.PortalShow3NamesBirthday = ASPxCheckBoxThreeBirthday.Checked;

            pm.ParametersDto.PortalOnlyViewPersonalData = ASPxCheckBoxNoEditNone.Checked;
            // One automatic-approve flag is saved per personal field, from date of birth through
            // the second emergency phone.
            pm.ParametersDto.PortalDateBirthAutomaticApprove = ASPxCheckBoxDataNasc.Checked;
            pm.ParametersDto.PortalGenderAutomaticApprove = ASPxCheckDataGenre.Checked;
            pm.ParametersDto.PortalMaritalStatusAutomaticApprove = ASPxCheckBoxDataCivil.Checked;
            pm.ParametersDto.PortalIdentityTicketAutomaticApprove = ASPxCheckBoxDataIdentification.Checked;
            pm.ParametersDto.PortalIdentityTicketDateAutomaticApprove = ASPxCheckBoxDataDataIdentification.Checked;
            pm.ParametersDto.PortalIdentityTicketCityAutomaticApprove = ASPxCheckBoxCityIdentification.Checked;
            pm.ParametersDto.PortalFiscalNumberAutomaticApprove = ASPxCheckBoxNif.Checked;
            pm.ParametersDto.PortalSocialSecurityAutomaticApprove = ASPxCheckBoxSecurity.Checked;
            pm.ParametersDto.PortalPassportNumberAutomaticApprove = ASPxCheckBoxPassport.Checked;
            pm.ParametersDto.PortalDependenceNumberAutomaticApprove = ASPxCheckBoxNumDependentes.Checked;
            pm.ParametersDto.PortalNumberOfChildsAutomaticApprove = ASPxCheckBoxNumChilds.Checked;
            pm.ParametersDto.PortalNationalityAutomaticApprove = ASPxCheckBoxNationality.Checked;
            pm.ParametersDto.PortalAcademicDegreeAutomaticApprove = ASPxCheckBoxHabilitations.Checked;
            pm.ParametersDto.PortalNibAutomaticApprove = ASPxCheckBoxNib.Checked;
            pm.ParametersDto.PortalAddressAutomaticApprove = ASPxCheckBoxAddress.Checked;
            pm.ParametersDto.PortalPostalCodeAutomaticApprove = ASPxCheckBoxPostalCode.Checked;
            pm.ParametersDto.PortalCityAutomaticApprove = ASPxCheckBoxCity.Checked;
            pm.ParametersDto.PortalPersonalHousePhoneAutomaticApprove = ASPxCheckBoxPersonalPhone.Checked;
            pm.ParametersDto.PortalPersonalMobilePhoneAutomaticApprove = ASPxCheckBoxMobilePhone.Checked;
            pm.ParametersDto.PortalPersonalEmailAutomaticApprove = ASPxCheckBoxPersonalEmail.Checked;
            pm.ParametersDto.PortalEmergencyName1AutomaticApprove = ASPxCheckBoxEmergencyName.Checked;
            pm.ParametersDto.PortalEmergencyPhone1AutomaticApprove = ASPxCheckBoxEmergencyContact.Checked;
            pm.ParametersDto.PortalEmergencyName2AutomaticApprove = ASPxCheckBoxSecondNameContact.Checked;
            pm.ParametersDto.PortalEmergencyPhone2AutomaticApprove = ASPxCheckBoxSecondEmergencyContact.Checked;
            // The widget check boxes each control one dashboard flag and are saved independently
            // of one another.
            pm.ParametersDto.PortalShowInfoHumanResources = ASPxCheckBoxShowBallon.Checked;
            pm.ParametersDto.PortalShowWidgetAlerts = ASPxCheckBoxAlertWidget.Checked;
            pm.ParametersDto.PortalShowWidgetNews = ASPxCheckBoxNewsWidget.Checked;
            pm.ParametersDto.PortalShowWidgetMoviments = ASPxCheckBoxMovimentWidget.Checked;
            pm.ParametersDto.PortalShowWidgetOccupation = ASPxCheckBoxOcupationWidget.Checked;
            pm.ParametersDto.PortalShowWidgetContingents = ASPxCheckBoxContingentWidget.Checked;
            pm.ParametersDto.ApprovalOlderVacationsRequired = ASPxCheckBoxApprovalOlderVacationsRequired.Checked;
            pm.ParametersDto.AutomaticStartAssiduity = ASPxCheckBoxAutomaticStartAssiduity.Checked;
            pm.ParametersDto.ExtraHoursOnSundayGoesNormal = ASPxCheckBoxExtraHoursOnSundayGoesNormal.Checked;
            pm.ParametersDto.PortalShowWidgetDevices = ASPxCheckBoxPortalShowWidgetDevices.Checked;
            pm.ParametersDto.PortalShowWidgetMail = ASPxCheckBoxPortalShowWidgetMail.Checked;
            pm.ParametersDto.PortalShowWidgetAudit = ASPxCheckBoxPortalShowWidgetAudit.Checked;
            pm.ParametersDto.PortalShowWidgetComms = ASPxCheckBoxPortalShowWidgetComms.Checked;
            // The exceptions colours follow the same BackColor-to-HTML path as the weekend and
            // holiday colours above.
            pm.ParametersDto.ExceptionsBackColor = ColorTranslator.ToHtml(ASPxComboBoxExceptionsBackColor.BackColor);
            pm.ParametersDto.ExceptionsTextColor = ColorTranslator.ToHtml(ASPxComboBoxExceptionsTextColor.BackColor);

            pm.ParametersDto.ExtraHoursOnSaturdayGoesNormal = ASPxCheckBoxExtraHoursOnSaturdayGoesNormal.Checked;
            pm.ParametersDto.ExtraHoursOnHolidaysGoesNormal = ASPxCheckBoxExtraHoursOnHolidaysGoesNormal.Checked;
            // The approvals colours do the same, completing all eight boxes filled in Page_Load.
            pm.ParametersDto.ApprovalsBackColor = ColorTranslator.ToHtml(ASPxComboBoxApprovalsBackColor.BackColor);
            pm.ParametersDto.ApprovalsTextColor = ColorTranslator.ToHtml(ASPxComboBoxApprovalsTextColor.BackColor);

            pm.ParametersDto.UseLocalTime = ASPxCheckBoxUseLocalTime.Checked;
            pm.ParametersDto.AllowTaskMode = ASPxCheckBoxAllowTaskMode.Checked;
            pm.ParametersDto.AllowMultiSelect = ASPxCheckBoxAllowMultiSelect.Checked;
            pm.ParametersDto.CompensatoryBreakCalculatedThroughRestHoursBetweenShifts = ASPxCheckBoxCompensatoryBreakCalculatedThroughRestHoursBetweenShifts.Checked;
            // Whole-number settings from here on all go through Convert.ToInt32 on Value, so an
            // empty editor saves 0.
            pm.ParametersDto.ValueToDiscountFromExtraHours = Convert.ToInt32(ASPxSpinEditValueToDiscountFromExtraHours.Value);
            pm.ParametersDto.IgnoreCoordinates = ASPxCheckBoxIgnoreCoordinates.Checked;
            pm.ParametersDto.RequiredApprovalMovementsOutsideSchedule = ASPxCheckBoxRequiredApprovalMovementsOutsideSchedule.Checked;
            pm.ParametersDto.ApprovalByLevelsExtraHours = ASPxCheckBoxApprovalByLevelsExtraHours.Checked;
            pm.ParametersDto.RejectedMovementsOutsideScheduleCreateMovementOnSchedule = ASPxCheckBoxRejectedMovementsOutsideScheduleCreateMovementOnSchedule.Checked;
            pm.ParametersDto.PortalShowWidgetOccupationDevice = ASPxCheckBoxPortalShowWidgetOccupationDevice.Checked;
            pm.ParametersDto.AllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours = ASPxCheckBoxAllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours.Checked;
            pm.ParametersDto.ToleranceNightWork = Convert.ToInt32(ASPxSpinEditToleranceNightWork.Value);
            pm.ParametersDto.TimeToRemoveOnDayWithoutSchedule = Convert.ToInt32(ASPxSpinEditTimeToRemoveOnDayWithoutSchedule.Value);
            pm.ParametersDto.MinWorkTimeOnDayWithoutScheduleToRemoveTime = Convert.ToInt32(ASPxSpinEditMinWorkTimeOnDayWithoutScheduleToRemoveTime.Value);
            pm.ParametersDto.MachinesSelectedInSectorsMovements = ASPxCheckBoxMachinesSelectedInSectorsMovements.Checked;
            pm.ParametersDto.RoundExtraHoursUp = ASPxCheckBoxroundExtraHoursUp.Checked;
            pm.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule = ASPxCheckBoxholidayAsNormalDayIfEmployeeHasSchedule.Checked;
            pm.ParametersDto.OnlyShowToRolesOnlyIsDataDaysWithErrors = ASPxCheckBoxonlyShowToRolesOnlyIsDataDaysWithErrors.Checked;
            pm.ParametersDto.PortalShowWidgetExceptions = ASPxCheckBoxPortalShowWidgetExceptions.Checked;
            pm.ParametersDto.NeedTaskManagementSectorsMovementsApproval = ASPxCheckBoxNeedTaskManagementSectorsMovementsApproval.Checked;
            pm.ParametersDto.NeedMobileTaskManagementMovementsApproval = ASPxCheckBoxneedMobileTaskManagementMovementsApproval.Checked;
            pm.ParametersDto.AutomaticallyApproveTaskManagementMovementsAfterXDays = Convert.ToInt32(ASPxSpinEditautomaticallyApproveTaskManagementMovementsAfterXDays.Value);
            pm.ParametersDto.TimeBeforeOrAfterScheduleAsDayOff = ASPxCheckBoxTimeBeforeOrAfterScheduleAsDayOff.Checked;
            pm.ParametersDto.RequiredObservationOnMobile = ASPxCheckBoxrequiredObservationOnMobile.Checked;
            pm.ParametersDto.AllowCanteenMode = ASPxCheckBoxallowCanteenMode.Checked;
            pm.ParametersDto.AddAbsenceIfNoBreakMovements = ASPxCheckBoxaddAbsenceIfNoBreakMovements.Checked;
            pm.ParametersDto.AutomaticMovements = ASPxCheckBoxautomaticMovements.Checked;
            pm.ParametersDto.AutomaticMovementsInBackGround = ASPxCheckBoxautomaticMovementsInBackGround.Checked;
            // The distance and time thresholds for automatic movements are saved as whole numbers
            // with no range check.
            pm.ParametersDto.MinimumDistanceCheckAutomaticMovements = Convert.ToInt32(ASPxSpinEditminimumDistanceCheckAutomaticMovements.Value);
            pm.ParametersDto.MinimumTimeCheckAutomaticMovements = Convert.ToInt32(ASPxSpinEditminimumTimeCheckAutomaticMovements.Value);
            pm.ParametersDto.MinimumWokTimeToCountMeal = Convert.ToInt32(ASPxSpinEditminimumWokTimeToCountMeal.Value);
            pm.ParametersDto.MinimumWokTimeOnDayOffToCountMeal = Convert.ToInt32(ASPxSpinEditminimumWokTimeOnDayOffToCountMeal.Value);
            pm.ParametersDto.AddAbsenceIfBreakLongerThanDuration = ASPxCheckBoxaddAbsenceIfBreakLongerThanDuration.Checked;
            // The memo text, including any line breaks typed into it, is stored as the custom
            // report header.
            pm.ParametersDto.CustomReportHeaderText = ASPxMemocustomReportHeaderText.Text;
            pm.ParametersDto.AutomaticTaskMovements = ASPxCheckBoxAutomaticTaskMovements.Checked;
            pm.ParametersDto.MovementsInToleranceCountToWork = ASPxCheckBoxmovementsInToleranceCountToWork.Checked;
            pm.ParametersDto.ShowExpectedHoursInAllReportDays = ASPxCheckBoxShowExpectedHoursInAllReportDays.Checked;
            pm.ParametersDto.MovementsInBreakToleranceCountToWork = ASPxCheckBoxmovementsInBreakToleranceCountToWork.Checked;
            pm.ParametersDto.AllowSelectAllEmployeesInMobileMultipleMovements = ASPxCheckBoxAllowSelectAllEmployeesInMobileMultipleMovements.Checked;
            pm.ParametersDto.AddAbsencesAndExtraHoursInExemptSchedules = ASPxCheckBoxaddAbsencesAndExtraHoursInExemptSchedules.Checked;
            pm.ParametersDto.NumberOfMonthsToKeepInEticadataTasksIntegration = Convert.ToInt32(ASPxSpinEditnumberOfMonthsToKeepInEticadataTasksIntegration.Value);
            pm.ParametersDto.IgnoreAllMovimentsBetweenSeconds = Convert.ToInt32(ASPxSpinEditignoreAllMovimentsBetweenSeconds.Value);
            pm.ParametersDto.ShowDetailedInformationInOutMobileMovements = ASPxCheckBoxshowDetailedInformationInOutMobileMovements.Checked;
            pm.ParametersDto.UseScheduleTimeIfMovementsInTolerancePeriod = ASPxCheckBoxuseScheduleTimeIfMovementsInTolerancePeriod.Checked;
            pm.ParametersDto.RemoveToleranceTimeFromExtraHours = ASPxCheckBoxremoveToleranceTimeFromExtraHours.Checked;
            pm.ParametersDto.RoundEffectiveWork = ASPxCheckBoxroundEffectiveWork.Checked;
            pm.ParametersDto.RoundEffectiveWorkUp = ASPxCheckBoxroundEffectiveWorkUp.Checked;
            // Each rounding time is saved alongside its own rounding and round-up flags, for
            // effective work here and for task work below.
            pm.ParametersDto.RoundEffectiveWorkTime = Convert.ToInt32(ASPxSpinEditroundEffectiveWorkTime.Value);
            pm.ParametersDto.RoundTaskWork = ASPxCheckBoxroundTaskWork.Checked;
            pm.ParametersDto.RoundTaskWorkUp = ASPxCheckBoxroundTaskWorkUp.Checked;
            pm.ParametersDto.RoundTaskWorkTime = Convert.ToInt32(ASPxSpinEditroundTaskWorkTime.Value);
            pm.ParametersDto.AllowToSendWarningsToAll = ASPxCheckBoxallowToSendWarningsToAll.Checked;
            pm.ParametersDto.ShowActiveDirectoryLoginPage = ASPxCheckBoxshowActiveDirectoryLoginPage.Checked;
            // Takes the Date of the date editor as the next proof-of-life date.
            pm.ParametersDto.DateOfNextProofOfLife = ASPxDateEditdateOfNextProofOfLife.Date;
            pm.ParametersDto.ShowRhNumberInsteadNumberOnReports = ASPxCheckBoxshowRhNumberInsteadNumberOnReports.Checked;
            pm.ParametersDto.EmployeesOnlyEditWarningsCreatedByThem = ASPxCheckBoxemployeesOnlyEditWarningsCreatedByThem.Checked;
            pm.ParametersDto.OnlyAppearWarningsCreatedAndSentToEmployee = ASPxCheckBoxonlyAppearWarningsCreatedAndSentToEmployee.Checked;
            pm.ParametersDto.DefaultDomainName = ASPxTextBoxdefaultDomainName.Text;
            pm.ParametersDto.ToleranceTimeDoesNotCountToEffectiveHours = ASPxCheckBoxtoleranceTimeDoesNotCountToEffectiveHours.Checked;
            pm.ParametersDto.PortalShowWidgetOccupationZones = ASPxCheckBoxportalShowWidgetOccupationZones.Checked;
            pm.ParametersDto.ShowBirthdayInformation = ASPxCheckBoxShowBirthdayInformation.Checked;
            pm.ParametersDto.ShowEmployeesDepartmentInAllReports = ASPxCheckBoxshowEmployeesDepartmentInAllReports.Checked;
            pm.ParametersDto.AllowMultipleTasksSimultaneously = ASPxCheckBoxallowMultipleTasksSimultaneously.Checked;
            pm.ParametersDto.RequiredMaterialRequestOptions = ASPxCheckBoxrequiredMaterialRequestOptions.Checked;
            pm.ParametersDto.DefaultShowPopupsVacations = ASPxCheckBoxdefaultShowPopupsVacations.Checked;
            pm.ParametersDto.NumberDaysToJustifyAbsences = Convert.ToInt32(ASPxSpinEditnumberDaysToJustifyAbsences.Value);
            // This is the last field copied; everything between the copy and here is overwritten
            // from the form before the save.
            pm.ParametersDto.FirstDayOfProcessingExtraHoursUntilAndAfterLimit = Convert.ToInt32(ASPxSpinEditfirstDayOfProcessingExtraHoursUntilAndAfterLimit.Value);

            // The live parameters object goes in as the first argument and the edited copy as the
            // second.
            TimeTrackLogic.Logic.Parameters.SaveParameters(
                TimeTrackLogic.Logic.Parameters,
                pm);



        }

        // Parameters are reloaded after the save, and also when the guarded block was skipped, so
        // later reads use the stored state.
        TimeTrackLogic.Logic.LoadParameters(TimeTrackLogic.PicturesPath);
        // The cloud flag is read from the reloaded parameters rather than from pm, so it follows
        // what the reload returned.
        TimeTrackLogic.Logic.DbMethods.SetSendToCloud(TimeTrackLogic.Logic.Parameters.ParametersDto.SendToCloud);
        // Shown on every completed click, even after one or both of the extra-time error alerts
        // above.
        ShowAlertBox(Resx.DataSavedSuccessfully, "Success");
    }
}
