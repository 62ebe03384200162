/*
 * Drives the configuration page over HTTP the way a browser would. Save fetches the page, rebuilds
 * its form from the rendered markup with regular expressions, applies the changes and posts the
 * form as multipart data with the Save button. Each test checks the response against the localized
 * messages and reads back what was stored, through a fresh Logic or a direct query. The tests need
 * the site running and share the database, so each one uses new ids or resets the values it
 * depends on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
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
        /// Gets the page, then posts what a browser posts: every field as the page rendered it (text,
        /// hidden and checked inputs, text areas, selected options, a drop-down's first when none
        /// is), changed by the given fields, the picture and the Save button; the response's text.
        /// </summary>
        private static string Save(Dictionary<string, string> changes, byte[] picture = null)
        {
            var page = Client.GetStringAsync(Address).Result;
            var fields = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(page, "<input [^>]*>"))
            {
                var type = Attribute(input.Value, "type") ?? "text";
                // An input without a type counts as text. An unchecked checkbox is left out, and a
                // checked one without a value posts "on".
                if (type == "text" || type == "hidden" || type == "checkbox" && Attribute(input.Value, "checked") != null)
                    fields[Attribute(input.Value, "name")] = Attribute(input.Value, "value") ?? (type == "checkbox" ? "on" : "");
            }
            // The optional line break after the opening tag is skipped and the text is
            // HTML-decoded. A text area whose text contains "<" does not match and is not posted.
            foreach (Match area in Regex.Matches(page, "<textarea name=\"(\\w+)\"[^>]*>\\r?\\n?([^<]*)</textarea>"))
                fields[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value);
            // Only selects whose name attribute is followed by a size attribute match. With no
            // option marked selected, size 1 (a drop-down) posts its first option, while a list
            // box posts nothing.
            foreach (Match select in Regex.Matches(page, "<select name=\"(\\w+)\" size=\"(\\d+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                var options = Regex.Matches(select.Groups[3].Value, "<option (selected=\"selected\" )?value=\"([^\"]*)\"");
                var chosen = options.Cast<Match>().FirstOrDefault(option => option.Groups[1].Success);
                if (chosen == null && select.Groups[2].Value == "1" && options.Count > 0) chosen = options[0];
                if (chosen != null) fields[select.Groups[1].Value] = WebUtility.HtmlDecode(chosen.Groups[2].Value);
            }
            // Changes are applied last, so they override the rendered values. A name absent from
            // the page is added.
            foreach (var change in changes) fields[change.Key] = change.Value;
            fields["ButtonSave"] = "Save";
            var form = new MultipartFormDataContent();
            foreach (var field in fields) form.Add(new StringContent(field.Value), "\"" + field.Key + "\"");
            // The picture is posted under the upload control's name with a file name, so it
            // arrives as an uploaded file.
            if (picture != null) form.Add(new ByteArrayContent(picture), "\"FileUploadCompanyPhoto\"", "\"logo.png\"");
            return Client.PostAsync(Address, form).Result.Content.ReadAsStringAsync().Result;
        }

        private static string Attribute(string tag, string name)
        {
            // The leading space keeps a search for name from matching data-name, and only
            // double-quoted values are found. The result is the decoded value, or null when the
            // attribute is absent.
            var match = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
            return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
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
                ["ASPxComboBoxGmtTime"] = "Europe/Lisbon",
                ["ASPxComboBoxCorFeriados"] = "Red"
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
            // The default schedule was not changed and is expected to stay empty. The chosen
            // colour name is expected to be stored in its HTML form.
            Assert.Equal("", saved.DefaultSchedule);
            Assert.Equal(ColorTranslator.ToHtml(Color.Red), saved.HolidaysBackColor);
            // not chosen: the markup's colour
            Assert.Equal("Black", saved.HolidaysTextColor);
        }

        [Fact]
        public void Save_WithAMinuteStepOf0Or25_Stores1AndShowsItsOwnErrorBesideTheSuccess()
        {
            var tooSmall = Resx.TheNumberOfMinutesOfExtraTimeMustBeGreaterThan0;
            var notADivisor = Resx.ErrorSavingExtraTimeTheValueMustBeMultipleAndLessThan60;
            // Each tuple holds the posted step, the error expected, and the other error that must
            // not appear.
            foreach (var step in new[] { Tuple.Create("0", tooSmall, notADivisor), Tuple.Create("25", notADivisor, tooSmall) })
            {
                // Resetting to 15 first means the expected 1 cannot be left over from the previous
                // pass.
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
            // Removes any earlier picture under that id, so the read below finds only this post's
            // picture.
            Execute("DELETE FROM pictures WHERE idEmployees = @p0", company);
            var png = new MemoryStream();
            // A 3 by 2 PNG is posted, and the test expects a JPEG of the same size stored under
            // the name company.jpg.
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

            // A non-number in that box must stop the whole save: no success text appears, and the
            // company name posted with it is not stored.
            Assert.DoesNotContain(Resx.DataSavedSuccessfully, response);
            Assert.NotEqual(name, NewLogic().Parameters.ParametersDto.CompanyName);
        }
    }
}
