using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using time.track.logic.Resources.Localization;
using Xunit;
using static time.track.tests.Database;

namespace time.track.tests
{
    /// <summary>
    /// The configuration page as served by scripts/site.sh, posted as a browser posts it.
    /// </summary>
    public class ConfigurationPageTests
    {
        private const string Address = "http://127.0.0.1:8080/Configuration.aspx";
        private static readonly HttpClient Client = new HttpClient();

        /// <summary>
        /// Gets the page, then posts its hidden fields, the given fields and picture, and the Save
        /// button; the response's text.
        /// </summary>
        private static string Save(Dictionary<string, string> fields, byte[] picture = null)
        {
            var page = Client.GetStringAsync(Address).Result;
            var form = new MultipartFormDataContent();
            foreach (Match hidden in Regex.Matches(page, "<input type=\"hidden\" name=\"(\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
                fields[hidden.Groups[1].Value] = WebUtility.HtmlDecode(hidden.Groups[2].Value);
            fields["ButtonSave"] = "Save";
            foreach (var field in fields) form.Add(new StringContent(field.Value), "\"" + field.Key + "\"");
            if (picture != null) form.Add(new ByteArrayContent(picture), "\"FileUploadCompanyPhoto\"", "\"logo.png\"");
            return Client.PostAsync(Address, form).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void Save_WithGoodValues_StoresThemAndShowsTheSuccess()
        {
            var name = NewId();
            var response = Save(new Dictionary<string, string>
            {
                ["ASPxTextBoxCompanyName"] = name,
                ["ASPxTextBoxMinTimeForExtraHours"] = "15",
                ["ASPxCheckBoxIgnoreHolidays"] = "on",
                ["ASPxSpinEditMaxLate"] = "7",
                ["ASPxTimeEditStartNightExtraHours"] = "22:00",
                ["ASPxDateEditdateOfNextProofOfLife"] = "2027-01-31",
                ["ASPxComboBoxGmtTime"] = "Europe/Lisbon"
            });

            Assert.Contains(Resx.DataSavedSuccessfully, response);
            Assert.DoesNotContain("Error: ", response);
            var saved = NewLogic().Parameters.ParametersDto;
            Assert.Equal(name, saved.CompanyName);
            Assert.Equal(15, saved.MinTimeForExtraHours);
            Assert.True(saved.IgnoreHolidays);
            Assert.Equal(7, saved.MaxLateMonth);
            Assert.Equal(new TimeSpan(22, 0, 0), saved.ExtraHourNightShift.TimeOfDay);
            Assert.Equal(new DateTime(2027, 1, 31), saved.DateOfNextProofOfLife);
            Assert.Equal("Europe/Lisbon", saved.GmtTime);
            Assert.Equal("", saved.DefaultSchedule);
        }

        [Fact]
        public void Save_WithAMinuteStepOf0Or25_Stores1AndShowsItsOwnErrorBesideTheSuccess()
        {
            var tooSmall = Resx.TheNumberOfMinutesOfExtraTimeMustBeGreaterThan0;
            var notADivisor = Resx.ErrorSavingExtraTimeTheValueMustBeMultipleAndLessThan60;
            foreach (var step in new[] { Tuple.Create("0", tooSmall, notADivisor), Tuple.Create("25", notADivisor, tooSmall) })
            {
                Execute("UPDATE parameters SET value = '15' WHERE name = 'MinTimeForExtraHours'");
                var response = Save(new Dictionary<string, string> { ["ASPxTextBoxMinTimeForExtraHours"] = step.Item1 });

                Assert.Contains(step.Item2, response);
                Assert.DoesNotContain(step.Item3, response);
                Assert.Contains(Resx.DataSavedSuccessfully, response);
                var saved = NewLogic().Parameters.ParametersDto;
                Assert.Equal(1, saved.MinTimeForExtraHours);
                // no time zone chosen
                Assert.Equal("GMT Standard Time", saved.GmtTime);
            }
        }

        [Fact]
        public void Save_WithAPicture_StoresItAsTheCompanysJpeg()
        {
            const string company = "99999999-9999-9999-9999-999999999999";
            Execute("DELETE FROM pictures WHERE idEmployees = @p0", company);
            var png = new MemoryStream();
            new Bitmap(3, 2).Save(png, ImageFormat.Png);

            Assert.Contains(Resx.DataSavedSuccessfully, Save(new Dictionary<string, string>(), png.ToArray()));
            var stored = new Bitmap(new MemoryStream((byte[])Execute("SELECT picture FROM pictures WHERE idEmployees = @p0 AND fileName = 'company.jpg'", company)));
            Assert.Equal(ImageFormat.Jpeg, stored.RawFormat);
            Assert.Equal(new Size(3, 2), stored.Size);
        }

        [Fact]
        public void Save_WithTextThatIsNoNumberInABoxReadAsText_SavesNothing()
        {
            var name = NewId();
            var response = Save(new Dictionary<string, string>
            {
                ["ASPxTextBoxCompanyName"] = name,
                ["ASPxTextBoxTimeBetweenMovs"] = "ten"
            });

            Assert.DoesNotContain(Resx.DataSavedSuccessfully, response);
            Assert.NotEqual(name, NewLogic().Parameters.ParametersDto.CompanyName);
        }
    }
}
