/*
 * Drives XmlHelper<T> against files under opFolder in the current directory. One test appends
 * tripData entries, changes the created, printed and voided state of the entry whose TripID
 * matches, and removes another. Other tests write a list with SaveClientDate, round-trip a
 * LoginMsg, and check that XML of the wrong shape gives null. Fresh deletes a file before a test
 * uses it, because EntityToXml appends and leftovers from an earlier run would change the counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using PrintSystem.AppCode;
using PrintSystem.AppCode.Utilities;
using Xunit;

namespace PrintSystem.Tests
{
    public class XmlHelperTests
    {
        /// <summary>
        /// This is the same path rule Program.XmlFile uses: the name plus .xml in opFolder.
        /// </summary>
        static string PathOf(string filename)
        {
            return Path.Combine(Environment.CurrentDirectory, "opFolder", filename + ".xml");
        }

        /// <summary>
        /// The name is given back unchanged, because XmlHelper takes names, not paths.
        /// </summary>
        static string Fresh(string filename)
        {
            File.Delete(PathOf(filename));
            return filename;
        }

        static tripData Trip(string id, string num)
        {
            // TripTicket is left unset so that the stored copy can be checked to read back as
            // null.
            return new tripData { TripID = id, TripNum = num, TripStatus = AppConstant.PrintTripStatus_NO, PrintStatues = AppConstant.PrintStatus_NO };
        }

        static IList<tripData> Stored(string filename)
        {
            return XmlHelper<tripData>.XmlToEntityList(FileReadAndWrite.StreamReaderReadFile(PathOf(filename)));
        }

        [Fact]
        public void KeepsAndChangesThePurchasersReceipts()
        {
            string file = Fresh("tripData_test");
            // EntityToXml reports "success", and the second call appends, so the file holds both
            // entries in order of writing.
            Assert.Equal("success", XmlHelper<tripData>.EntityToXml(Trip("1", "1000000001"), file));
            Assert.Equal("success", XmlHelper<tripData>.EntityToXml(new List<tripData> { Trip("2", "1000000002") }, file));
            IList<tripData> trips = Stored(file);
            Assert.Equal(new[] { "1000000001", "1000000002" }, trips.Select(t => t.TripNum));
            Assert.Equal(AppConstant.PrintTripStatus_NO, trips[0].TripStatus);
            Assert.Null(trips[0].TripTicket);

            // Arguments after the key: ticket, print code, create message, purchaser ID, account
            // and time. They land in TripTicket, PrintCode, TripOldCreateMsg, CusCreateTripID,
            // CreateTripAccount and TripCreatTime, and TripStatus becomes PrintTripStatus_YES.
            XmlHelper<tripData>.CreatTripNoXmlNode(file, "TripID", "1", "7811234567890", "1234", "创建成功", "9", "agent", "2026-12-13 10:00:00");
            tripData created = Stored(file)[0];
            Assert.Equal(new[] { AppConstant.PrintTripStatus_YES, "7811234567890", "1234", "创建成功", "9", "agent", "2026-12-13 10:00:00" },
                new[] { created.TripStatus, created.TripTicket, created.PrintCode, created.TripOldCreateMsg, created.CusCreateTripID, created.CreateTripAccount, created.TripCreatTime });

            // Printing sets PrintStatues to PrintStatus_YES and stores the message in
            // TripNewCreateMsg, next to PrintTime.
            XmlHelper<tripData>.PrintTripNoXmlNode(file, "TripID", "1", "打印成功", "2026-12-13 10:05:00");
            tripData printed = Stored(file)[0];
            Assert.Equal(new[] { AppConstant.PrintStatus_YES, "打印成功", "2026-12-13 10:05:00" }, new[] { printed.PrintStatues, printed.TripNewCreateMsg, printed.PrintTime });

            // Only the key is passed. The void time is set by the helper itself, so it cannot be
            // predicted and is only checked as non-empty.
            XmlHelper<tripData>.ModifyXmlNode(file, "TripID", "1");
            tripData voided = Stored(file)[0];
            Assert.Equal(AppConstant.PrintTripStatus_TOVOID, voided.TripStatus);
            Assert.False(string.IsNullOrEmpty(voided.ToVoidTime));

            XmlHelper<tripData>.RemoveTripNoXmlNode(file, "TripID", "2");
            // Only entry 1 remains, so removal deletes just the entry whose TripID matches.
            Assert.Equal(new[] { "1" }, Stored(file).Select(t => t.TripID));
        }

        [Fact]
        public void SaveClientDateWritesAListOfReceipts()
        {
            string file = Fresh("tripData_list_test");
            // The file is read back with a plain XmlSerializer for List<tripData>, so
            // SaveClientDate writes that serializer's format.
            XmlHelper<tripData>.SaveClientDate(new List<tripData> { Trip("1", "1000000001"), Trip("2", "1000000002") }, file);
            using (FileStream fs = File.OpenRead(PathOf(file)))
            {
                var trips = (List<tripData>)new XmlSerializer(typeof(List<tripData>)).Deserialize(fs);
                Assert.Equal(new[] { "1000000001", "1000000002" }, trips.Select(t => t.TripNum));
            }
        }

        [Fact]
        public void KeepsTheLoggedInAccount()
        {
            Fresh(AppConstant.PrintSystem_OPMsg);
            LoginMsg login = new LoginMsg { AccountID = 6000000001L, Account = "buyer01", AccountPwd = "pw", AccountName = "采购商一", LoginTime = new DateTime(2026, 12, 13, 9, 30, 15) };
            Assert.Equal("success", XmlHelper<LoginMsg>.EntityToXml(login, AppConstant.PrintSystem_OPMsg));
            LoginMsg back = XmlHelper<LoginMsg>.XmlToEntity(FileReadAndWrite.StreamReaderReadFile(PathOf(AppConstant.PrintSystem_OPMsg)));
            Assert.Equal(new object[] { login.AccountID, login.Account, login.AccountPwd, login.AccountName, login.LoginTime },
                new object[] { back.AccountID, back.Account, back.AccountPwd, back.AccountName, back.LoginTime });
        }

        [Fact]
        public void TextThatIsNotTheTypesXmlGivesNoEntity()
        {
            // Truncated XML gives null rather than an exception.
            Assert.Null(XmlHelper<tripData>.XmlToEntityList("<tripData"));
            // A list root where one entity is expected also gives null.
            Assert.Null(XmlHelper<tripData>.XmlToEntity("<LoginMsgs><LoginMsg Account=\"a\" /></LoginMsgs>"));
        }
    }
}
