<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Configuration.aspx.cs" Inherits="Configurations_Configuration" %>
<%@ Register Assembly="Stubs" Namespace="DevExpress.Web" TagPrefix="dx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Configuration</title>
</head>
<body>
    <form id="FormConfiguration" runat="server" enctype="multipart/form-data">
        <fieldset><legend>Company</legend>
            <div><label>Company picture <asp:FileUpload ID="FileUploadCompanyPhoto" runat="server" accept="image/*" /></label></div>
            <div><label>Company name <dx:ASPxTextBox ID="ASPxTextBoxCompanyName" runat="server" /></label></div>
            <div><label>Company NIF <dx:ASPxTextBox ID="ASPxTextBoxNIF" runat="server" /></label></div>
            <div><label>Company address <dx:ASPxTextBox ID="ASPxTextBoxAddress" runat="server" /></label></div>
            <div><label>Company zip code <dx:ASPxTextBox ID="ASPxTextBoxPostalCode" runat="server" /></label></div>
            <div><label>Company city <dx:ASPxTextBox ID="ASPxTextBoxCity" runat="server" /></label></div>
            <div><label>Company phone <dx:ASPxTextBox ID="ASPxTextBoxPhone" runat="server" /></label></div>
            <div><label>Company fax <dx:ASPxTextBox ID="ASPxTextBoxFax" runat="server" /></label></div>
            <div><label>Company country <dx:ASPxTextBox ID="ASPxTextBoxCountry" runat="server" /></label></div>
            <div><label>Company email <dx:ASPxTextBox ID="ASPxTextBoxEmail" runat="server" /></label></div>
        </fieldset>
        <fieldset><legend>Movements and absences</legend>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxIgnoreHolidays" runat="server" Text="Ignore holidays" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAutomaticOutOnDayEnd" runat="server" Text="Automatic out on day end" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxGenerateExceptionsOnExtraHours" runat="server" Text="Generate exceptions on extra hours" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxScheduleEntryAndExitHourFixed" runat="server" Text="Schedule entry and exit hour fixed" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxHiddeExtraHours" runat="server" Text="Hidde extra hours on day with schedule" /></div>
            <div><label>Time between movs <dx:ASPxTextBox ID="ASPxTextBoxTimeBetweenMovs" runat="server" Text="0" /></label></div>
            <div><label>Minutes step of extra hours <dx:ASPxTextBox ID="ASPxTextBoxMinTimeForExtraHours" runat="server" Text="1" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAlwaysDiscountLateTime" runat="server" Text="Always discount late time" /></div>
            <div><label>Extra hour night shift <dx:ASPxTimeEdit ID="ASPxTimeEditStartNightExtraHours" runat="server" /></label></div>
            <div><label>Extra hour night shift end <dx:ASPxTimeEdit ID="ASPxTimeEditEndNightExtraHours" runat="server" /></label></div>
            <div><label>Time to check on start <dx:ASPxSpinEdit ID="ASPxSpinEditTimeToCheckOnStart" runat="server" Text="0" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxRoundParamExtraHours" runat="server" Text="Round param extra hours" /></div>
            <div><label>Ip server <dx:ASPxTextBox ID="ASPxTextBoxIpServer" runat="server" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAutoAnaliseMovs" runat="server" Text="Automatic analyse movs" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxExtraTime3030" runat="server" Text="Round extra hours" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxMovsOnInit" runat="server" Text="Check movs on init" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAutomaticRecalc" runat="server" Text="Automatic recalc data" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxExtraHoursDiscountTolerancePeriod" runat="server" Text="Extra hours discount tolerance period" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAbsenceInNotFullWork" runat="server" Text="Absence in not full work" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxIgnoreExtraHours" runat="server" Text="Ignore extra hours" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxFaultInCaseOfLateEntryOrEarlyExit" runat="server" Text="Fault in case of late entry or early exit" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxFaultInCaseOfLateEntryOrEarlyExitBreaks" runat="server" Text="Fault in case of late entry or early exit breaks" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxToleranceCountToLateEntry" runat="server" Text="Tolerance count to late entry" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxBreakCountToLateTime" runat="server" Text="Break count to late time" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAllDaysInReports" runat="server" Text="All days in reports" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxDiscountOneHourDinnerAfter20h" runat="server" Text="Discount one hour dinner after20h" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxDiscountAbsencesFromExpectedHours" runat="server" Text="Discount absences from expected hours" /></div>
        </fieldset>
        <fieldset><legend>Limits of late time and extra hours</legend>
            <div><label>Max late month <dx:ASPxSpinEdit ID="ASPxSpinEditMaxLate" runat="server" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxShowAbsencesColor" runat="server" Text="Show absences color" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxNeedApprovedBySuperior" runat="server" Text="Need approved by superior" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxFaultInCaseOfMissingFixedSchedule" runat="server" Text="Fault in case of missing fixed schedule" /></div>
            <div><label>Max extra hours work days <dx:ASPxSpinEdit ID="ASPxSpinEditMaxExtraHoursWorkDays" runat="server" /></label></div>
            <div><label>Max extra hours not work days <dx:ASPxSpinEdit ID="ASPxSpinEditMaxExtraHoursNotWorkDays" runat="server" /></label></div>
            <div><label>Max extra hours week <dx:ASPxSpinEdit ID="ASPxSpinEditMaxExtraHoursWeek" runat="server" /></label></div>
            <div><label>Max extra hours month <dx:ASPxSpinEdit ID="ASPxSpinEditMaxExtraHoursMonth" runat="server" /></label></div>
            <div><label>Max extra hours year <dx:ASPxSpinEdit ID="ASPxSpinEditMaxExtraHoursYear" runat="server" /></label></div>
        </fieldset>
        <fieldset><legend>Approvals</legend>
            <div><label>Do not count extra hours before <dx:ASPxTimeEdit ID="ASPxTimeEditDoNotCountExtraHoursBefore" runat="server" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxExtraHoursSundayFullTime" runat="server" Text="Extra hours sunday full time" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxApprovalByLevels" runat="server" Text="Approval by levels" /></div>
            <div><label>Number days raise approval level <dx:ASPxSpinEdit ID="ASPxSpinEditNumberDaysToLevelUpApproval" runat="server" Text="0" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxRequiredNumberOfApprovals" runat="server" Text="Required number of approvals" /></div>
            <div><label>Number of approvals <dx:ASPxSpinEdit ID="ASPxSpinEditNumberRequiredApprovals" runat="server" Text="0" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxApprovalVacationsRequired" runat="server" Text="Approval vacations required" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxApprovalAbsencesRequired" runat="server" Text="Approval absences required" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxApprovalMovimentsRequired" runat="server" Text="Approval moviments required" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxApprovalExtraHoursRequired" runat="server" Text="Approval extra hours required" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxApprovalNewEmployeesRequired" runat="server" Text="Approval new employees required" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxApprovalEditEmployeesRequired" runat="server" Text="Approval edit employees required" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxApprovalDeleteEmployeesRequired" runat="server" Text="Approval delete employees required" /></div>
            <div><label>Time between access movs <dx:ASPxSpinEdit ID="ASPxSpinEditTimeBetweenAccessMovs" runat="server" Text="0" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAutomaticApproveSystemFaults" runat="server" Text="Automatic approve system faults" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxWorkHoursOnlyInScheduleTime" runat="server" Text="Work hours only in schedule time" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxApprovalLevelUp" runat="server" Text="Approval level up" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAbsenceInNotApprove" runat="server" Text="Absence in not approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAccessTimeMovimentWithWorkCode" runat="server" Text="Access time moviment with work code" /></div>
            <div><label>Time ignore task movs <dx:ASPxSpinEdit ID="ASPxSpinEditTimeIgnoreTaskMovs" runat="server" Text="0" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAutomaticCloseTask" runat="server" Text="Automatic close task" /></div>
        </fieldset>
        <fieldset><legend>Days, schedules and periods</legend>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxFullEffectiveHours" runat="server" Text="Full effective hours" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxIgnoreMovimentsDateGreaterThanToday" runat="server" Text="Ignore moviments date greater than today" /></div>
            <div><label>Default schedule <dx:ASPxComboBox ID="ASPxComboBoxDefaultSchedule" runat="server" Rows="6" /></label></div>
            <div><label>Gmt time <dx:ASPxComboBox ID="ASPxComboBoxGmtTime" runat="server" Rows="6" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxIgnoreSecondsOfMovements" runat="server" Text="Ignore seconds of movements" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxNeedToBeInZoneForMovimentsBeAccepted" runat="server" Text="Need to be in zone for moviments be accepted" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxLoginAD" runat="server" Text="Login AD" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxSendToCloud" runat="server" Text="Send to cloud" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxUseMonitor" runat="server" Text="Use monitor" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxApprovalByLevelsVacations" runat="server" Text="Approval by levels vacations" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxApprovalByLevelsAbsences" runat="server" Text="Approval by levels absences" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxApprovalByLevelsMoviments" runat="server" Text="Approval by levels moviments" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxTypologyExtraHoursOnlyOnDaysWithoutSchedule" runat="server" Text="Typology extra hours only on days without schedule" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAddMonthlyAbsence" runat="server" Text="Add monthly absence" /></div>
            <div><label>Max absences work days <dx:ASPxSpinEdit ID="ASPxSpinEditToleranceAddAbsence" runat="server" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxMovimentsAssiduity" runat="server" Text="Time movements classified with work code" /></div>
            <div><label>Description to appear in days without schedule <dx:ASPxTextBox ID="ASPxTextBoxDescription" runat="server" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxMovimentApplication" runat="server" Text="Moviments dashboard show only last mov" /></div>
            <div><label>Moviments dash board number days <dx:ASPxSpinEdit ID="ASPxSpinEditDaysMov" runat="server" /></label></div>
            <div><label>Start day of period <dx:ASPxSpinEdit ID="ASPxSpinEditFirstDay" runat="server" /></label></div>
            <div><label>Number of days to change period <dx:ASPxSpinEdit ID="ASPxSpinEditNumberDaysToPass" runat="server" /></label></div>
        </fieldset>
        <fieldset><legend>E-mail sending</legend>
            <div><label>Smtp server <dx:ASPxTextBox ID="ASPxTextBoxSendServerEmails" runat="server" /></label></div>
            <div><label>Smtp port <dx:ASPxSpinEdit ID="ASPxSpinEditPortSend" runat="server" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxUseSmtp" runat="server" Text="Smtp relay" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxSendEmailsHtml" runat="server" Text="Send emails in html" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxSslSend" runat="server" Text="Smtp ssl" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxSendCredentials" runat="server" Text="Smtp use credentials" /></div>
            <div><label>Smtp login <dx:ASPxTextBox ID="ASPxTextBoxLoginSend" runat="server" /></label></div>
            <div><label>Smtp password <dx:ASPxTextBox ID="ASPxTextBoxPassword" runat="server" TextMode="Password" /></label></div>
            <div><label>Smtp timeout <dx:ASPxSpinEdit ID="ASPxSpinEditTimeSend" runat="server" /></label></div>
            <div><label>Smtp email <dx:ASPxTextBox ID="ASPxTextBoxEmailSend" runat="server" /></label></div>
            <div><label>Smtp name <dx:ASPxTextBox ID="ASPxTextBoxNameSend" runat="server" /></label></div>
        </fieldset>
        <fieldset><legend>Two-factor authentication</legend>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxNeedTwoFactors" runat="server" Text="Need2 FA" /></div>
            <div><label>Number minutes2 FA <dx:ASPxSpinEdit ID="ASPxSpinEditMaxMinutes" runat="server" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxCodeAuth" runat="server" Text="Send2 FA by email" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxCodeAuthSms" runat="server" Text="Send2 FA by SMS" /></div>
            <div><label>Limit department vacations <dx:ASPxSpinEdit ID="ASPxSpinEditNumFuncMax" runat="server" /></label></div>
        </fieldset>
        <fieldset><legend>Calendar colours</legend>
            <div><label>Weekends back color <dx:ASPxComboBox ID="ASPxComboBoxColor" runat="server" BackColor="White" Rows="1" /></label></div>
            <div><label>Weekends text color <dx:ASPxComboBox ID="ASPxComboBoxTextColor" runat="server" BackColor="Black" Rows="1" /></label></div>
            <div><label>Holidays back color <dx:ASPxComboBox ID="ASPxComboBoxCorFeriados" runat="server" BackColor="White" Rows="1" /></label></div>
            <div><label>Holidays text color <dx:ASPxComboBox ID="ASPxComboBoxTextoFeriados" runat="server" BackColor="Black" Rows="1" /></label></div>
        </fieldset>
        <fieldset><legend>Portal</legend>
            <div><label>Portal password regex <dx:ASPxTextBox ID="ASPxTextBoxRegular" runat="server" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxPortalDemo" runat="server" Text="Portal use demo" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxExtraHoursAssiduity" runat="server" Text="Portal hide extra hours" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxOptionHalfDay" runat="server" Text="Portal half day vacations" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxDismarkVacations" runat="server" Text="Portal unmark vacations" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxBirthdayDash" runat="server" Text="Portal show birthdays" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxThreeBirthday" runat="server" Text="Portal show3 names birthday" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxNoEditNone" runat="server" Text="Portal only view personal data" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxDataNasc" runat="server" Text="Portal date birth automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckDataGenre" runat="server" Text="Portal gender automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxDataCivil" runat="server" Text="Portal marital status automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxDataIdentification" runat="server" Text="Portal identity ticket automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxDataDataIdentification" runat="server" Text="Portal identity ticket date automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxCityIdentification" runat="server" Text="Portal identity ticket city automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxNif" runat="server" Text="Portal fiscal number automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxSecurity" runat="server" Text="Portal social security automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxPassport" runat="server" Text="Portal passport number automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxNumDependentes" runat="server" Text="Portal dependence number automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxNumChilds" runat="server" Text="Portal number of childs automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxNationality" runat="server" Text="Portal nationality automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxHabilitations" runat="server" Text="Portal academic degree automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxNib" runat="server" Text="Portal nib automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAddress" runat="server" Text="Portal address automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxPostalCode" runat="server" Text="Portal postal code automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxCity" runat="server" Text="Portal city automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxPersonalPhone" runat="server" Text="Portal personal house phone automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxMobilePhone" runat="server" Text="Portal personal mobile phone automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxPersonalEmail" runat="server" Text="Portal personal email automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxEmergencyName" runat="server" Text="Portal emergency name1 automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxEmergencyContact" runat="server" Text="Portal emergency phone1 automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxSecondNameContact" runat="server" Text="Portal emergency name2 automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxSecondEmergencyContact" runat="server" Text="Portal emergency phone2 automatic approve" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxShowBallon" runat="server" Text="Portal show info human resources" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAlertWidget" runat="server" Text="Portal show widget alerts" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxNewsWidget" runat="server" Text="Portal show widget news" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxMovimentWidget" runat="server" Text="Portal show widget moviments" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxOcupationWidget" runat="server" Text="Portal show widget occupation" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxContingentWidget" runat="server" Text="Portal show widget contingents" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxApprovalOlderVacationsRequired" runat="server" Text="Approval older vacations required" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAutomaticStartAssiduity" runat="server" Text="Automatic start assiduity" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxExtraHoursOnSundayGoesNormal" runat="server" Text="Extra hours on sunday goes normal" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxPortalShowWidgetDevices" runat="server" Text="Portal show widget devices" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxPortalShowWidgetMail" runat="server" Text="Portal show widget mail" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxPortalShowWidgetAudit" runat="server" Text="Portal show widget audit" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxPortalShowWidgetComms" runat="server" Text="Portal show widget comms" /></div>
            <div><label>Exceptions back color <dx:ASPxComboBox ID="ASPxComboBoxExceptionsBackColor" runat="server" BackColor="White" Rows="1" /></label></div>
            <div><label>Exceptions text color <dx:ASPxComboBox ID="ASPxComboBoxExceptionsTextColor" runat="server" BackColor="Black" Rows="1" /></label></div>
        </fieldset>
        <fieldset><legend>Other rules</legend>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxExtraHoursOnSaturdayGoesNormal" runat="server" Text="Extra hours on saturday goes normal" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxExtraHoursOnHolidaysGoesNormal" runat="server" Text="Extra hours on holidays goes normal" /></div>
            <div><label>Approvals back color <dx:ASPxComboBox ID="ASPxComboBoxApprovalsBackColor" runat="server" BackColor="White" Rows="1" /></label></div>
            <div><label>Approvals text color <dx:ASPxComboBox ID="ASPxComboBoxApprovalsTextColor" runat="server" BackColor="Black" Rows="1" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxUseLocalTime" runat="server" Text="Use local time" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAllowTaskMode" runat="server" Text="Allow task mode" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAllowMultiSelect" runat="server" Text="Allow multi select" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxCompensatoryBreakCalculatedThroughRestHoursBetweenShifts" runat="server" Text="Compensatory break calculated through rest hours between shifts" /></div>
            <div><label>Value to discount from extra hours <dx:ASPxSpinEdit ID="ASPxSpinEditValueToDiscountFromExtraHours" runat="server" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxIgnoreCoordinates" runat="server" Text="Ignore coordinates" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxRequiredApprovalMovementsOutsideSchedule" runat="server" Text="Required approval movements outside schedule" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxApprovalByLevelsExtraHours" runat="server" Text="Approval by levels extra hours" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxRejectedMovementsOutsideScheduleCreateMovementOnSchedule" runat="server" Text="Rejected movements outside schedule create movement on schedule" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxPortalShowWidgetOccupationDevice" runat="server" Text="Portal show widget occupation device" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours" runat="server" Text="All working time outside the schedule period is considered extra hours" /></div>
            <div><label>Tolerance night work <dx:ASPxSpinEdit ID="ASPxSpinEditToleranceNightWork" runat="server" /></label></div>
            <div><label>Time to remove on day without schedule <dx:ASPxSpinEdit ID="ASPxSpinEditTimeToRemoveOnDayWithoutSchedule" runat="server" /></label></div>
            <div><label>Min work time on day without schedule to remove time <dx:ASPxSpinEdit ID="ASPxSpinEditMinWorkTimeOnDayWithoutScheduleToRemoveTime" runat="server" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxMachinesSelectedInSectorsMovements" runat="server" Text="Machines selected in sectors movements" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxroundExtraHoursUp" runat="server" Text="Round extra hours up" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxholidayAsNormalDayIfEmployeeHasSchedule" runat="server" Text="Holiday as normal day if employee has schedule" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxonlyShowToRolesOnlyIsDataDaysWithErrors" runat="server" Text="Only show to roles only is data days with errors" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxPortalShowWidgetExceptions" runat="server" Text="Portal show widget exceptions" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxNeedTaskManagementSectorsMovementsApproval" runat="server" Text="Need task management sectors movements approval" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxneedMobileTaskManagementMovementsApproval" runat="server" Text="Need mobile task management movements approval" /></div>
            <div><label>Automatically approve task management movements after x days <dx:ASPxSpinEdit ID="ASPxSpinEditautomaticallyApproveTaskManagementMovementsAfterXDays" runat="server" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxTimeBeforeOrAfterScheduleAsDayOff" runat="server" Text="Time before or after schedule as day off" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxrequiredObservationOnMobile" runat="server" Text="Required observation on mobile" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxallowCanteenMode" runat="server" Text="Allow canteen mode" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxaddAbsenceIfNoBreakMovements" runat="server" Text="Add absence if no break movements" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxautomaticMovements" runat="server" Text="Automatic movements" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxautomaticMovementsInBackGround" runat="server" Text="Automatic movements in back ground" /></div>
            <div><label>Minimum distance check automatic movements <dx:ASPxSpinEdit ID="ASPxSpinEditminimumDistanceCheckAutomaticMovements" runat="server" /></label></div>
            <div><label>Minimum time check automatic movements <dx:ASPxSpinEdit ID="ASPxSpinEditminimumTimeCheckAutomaticMovements" runat="server" /></label></div>
            <div><label>Minimum wok time to count meal <dx:ASPxSpinEdit ID="ASPxSpinEditminimumWokTimeToCountMeal" runat="server" /></label></div>
            <div><label>Minimum wok time on day off to count meal <dx:ASPxSpinEdit ID="ASPxSpinEditminimumWokTimeOnDayOffToCountMeal" runat="server" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxaddAbsenceIfBreakLongerThanDuration" runat="server" Text="Add absence if break longer than duration" /></div>
            <div><label>Custom report header text <dx:ASPxMemo ID="ASPxMemocustomReportHeaderText" runat="server" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAutomaticTaskMovements" runat="server" Text="Automatic task movements" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxmovementsInToleranceCountToWork" runat="server" Text="Movements in tolerance count to work" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxShowExpectedHoursInAllReportDays" runat="server" Text="Show expected hours in all report days" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxmovementsInBreakToleranceCountToWork" runat="server" Text="Movements in break tolerance count to work" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxAllowSelectAllEmployeesInMobileMultipleMovements" runat="server" Text="Allow select all employees in mobile multiple movements" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxaddAbsencesAndExtraHoursInExemptSchedules" runat="server" Text="Add absences and extra hours in exempt schedules" /></div>
            <div><label>Number of months to keep in eticadata tasks integration <dx:ASPxSpinEdit ID="ASPxSpinEditnumberOfMonthsToKeepInEticadataTasksIntegration" runat="server" /></label></div>
            <div><label>Ignore all moviments between seconds <dx:ASPxSpinEdit ID="ASPxSpinEditignoreAllMovimentsBetweenSeconds" runat="server" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxshowDetailedInformationInOutMobileMovements" runat="server" Text="Show detailed information in out mobile movements" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxuseScheduleTimeIfMovementsInTolerancePeriod" runat="server" Text="Use schedule time if movements in tolerance period" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxremoveToleranceTimeFromExtraHours" runat="server" Text="Remove tolerance time from extra hours" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxroundEffectiveWork" runat="server" Text="Round effective work" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxroundEffectiveWorkUp" runat="server" Text="Round effective work up" /></div>
            <div><label>Round effective work time <dx:ASPxSpinEdit ID="ASPxSpinEditroundEffectiveWorkTime" runat="server" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxroundTaskWork" runat="server" Text="Round task work" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxroundTaskWorkUp" runat="server" Text="Round task work up" /></div>
            <div><label>Round task work time <dx:ASPxSpinEdit ID="ASPxSpinEditroundTaskWorkTime" runat="server" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxallowToSendWarningsToAll" runat="server" Text="Allow to send warnings to all" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxshowActiveDirectoryLoginPage" runat="server" Text="Show active directory login page" /></div>
            <div><label>Date of next proof of life <dx:ASPxDateEdit ID="ASPxDateEditdateOfNextProofOfLife" runat="server" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxshowRhNumberInsteadNumberOnReports" runat="server" Text="Show rh number instead number on reports" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxemployeesOnlyEditWarningsCreatedByThem" runat="server" Text="Employees only edit warnings created by them" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxonlyAppearWarningsCreatedAndSentToEmployee" runat="server" Text="Only appear warnings created and sent to employee" /></div>
            <div><label>Default domain name <dx:ASPxTextBox ID="ASPxTextBoxdefaultDomainName" runat="server" /></label></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxtoleranceTimeDoesNotCountToEffectiveHours" runat="server" Text="Tolerance time does not count to effective hours" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxportalShowWidgetOccupationZones" runat="server" Text="Portal show widget occupation zones" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxShowBirthdayInformation" runat="server" Text="Show birthday information" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxshowEmployeesDepartmentInAllReports" runat="server" Text="Show employees department in all reports" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxallowMultipleTasksSimultaneously" runat="server" Text="Allow multiple tasks simultaneously" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxrequiredMaterialRequestOptions" runat="server" Text="Required material request options" /></div>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxdefaultShowPopupsVacations" runat="server" Text="Default show popups vacations" /></div>
            <div><label>Number days to justify absences <dx:ASPxSpinEdit ID="ASPxSpinEditnumberDaysToJustifyAbsences" runat="server" /></label></div>
            <div><label>First day of processing extra hours until and after limit <dx:ASPxSpinEdit ID="ASPxSpinEditfirstDayOfProcessingExtraHoursUntilAndAfterLimit" runat="server" /></label></div>
        </fieldset>
        <asp:Button ID="ButtonSave" runat="server" Text="Save" OnClick="ButtonSave_Click" />
    </form>
</body>
</html>
