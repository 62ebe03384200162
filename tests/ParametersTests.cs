/*
 * Round-trips parameters and pictures through the database. The first test saves a changed copy
 * and checks that the loaded object stays untouched until LoadParameters runs again. It also
 * checks that a bool, an int, a DateTime and a string all come back, and that saving again keeps
 * one row per name. The second test checks that the picture upsert keeps one row holding the
 * newest bytes.
 */
using System;
using time.track.logic;
using Xunit;
using static time.track.tests.Database;

namespace time.track.tests
{
    public class ParametersTests
    {
        [Fact]
        public void SaveThenReload_RoundTripsEachKindAndLeavesTheLiveObjectUntilTheReload()
        {
            var logic = NewLogic();
            var live = logic.Parameters.ParametersDto;
            // The values are copied out before saving, so the comparison after SaveParameters
            // shows the live object was not changed.
            var before = new object[] { live.SendToCloud, live.SmtpPort, live.DateOfNextProofOfLife, live.CompanyName };
            // The assert after saving only holds if the copy's ParametersDto is a different object
            // from the live one.
            var changed = logic.Parameters.ShallowCopy();
            changed.ParametersDto.SendToCloud = !live.SendToCloud;
            changed.ParametersDto.SmtpPort = live.SmtpPort + 1;
            changed.ParametersDto.DateOfNextProofOfLife = new DateTime(2027, 5, 6, 7, 8, 9);
            changed.ParametersDto.CompanyName = NewId();

            logic.Parameters.SaveParameters(logic.Parameters, changed);
            Assert.Equal(before, new object[] { live.SendToCloud, live.SmtpPort, live.DateOfNextProofOfLife, live.CompanyName });

            logic.LoadParameters("");
            var saved = logic.Parameters.ParametersDto;
            Assert.Equal(!(bool)before[0], saved.SendToCloud);
            Assert.Equal((int)before[1] + 1, saved.SmtpPort);
            Assert.Equal(new DateTime(2027, 5, 6, 7, 8, 9), saved.DateOfNextProofOfLife);
            Assert.Equal(changed.ParametersDto.CompanyName, saved.CompanyName);

            // a value saved again replaces the old one
            var again = logic.Parameters.ShallowCopy();
            again.ParametersDto.CompanyName = NewId();
            logic.Parameters.SaveParameters(logic.Parameters, again);
            logic.LoadParameters("");
            Assert.Equal(again.ParametersDto.CompanyName, logic.Parameters.ParametersDto.CompanyName);
            // One row for the name shows that the second save replaced the value rather than
            // adding a row.
            Assert.Single(logic.Parameters.AllAuxTab.Parameters.Select("name = 'CompanyName'"));
        }

        [Fact]
        public void PictureSavedTwiceUnderOneIdAndName_IsStoredOnceTheNewest()
        {
            var logic = NewLogic();
            var employee = NewId();
            logic.DbMethods.saveEmployeeProfilePicture(new byte[] { 1, 2 }, "photo.jpg", employee);
            logic.DbMethods.saveEmployeeProfilePicture(new byte[] { 3 }, "photo.jpg", employee);

            Assert.Equal(1L, Execute("SELECT count(*) FROM pictures WHERE idEmployees = @p0", employee));
            Assert.Equal(new byte[] { 3 }, Execute("SELECT picture FROM pictures WHERE idEmployees = @p0 AND fileName = 'photo.jpg'", employee));
        }
    }
}
