using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Alert;
using Alert.Mail;
using DAO;
using Model;
using Model.SolarType;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test gets a fresh data directory (as in DaoTests) and its own SMTP server on a free
    /// local port, which MailService is pointed at. The singletons are left running (exit is
    /// final), with mail disabled at the end.
    /// </summary>
    [Collection("DataDirectory")]
    public class AlertTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which is read back from LocalEndpoint below.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>Accepted mails as (recipient, decoded body).</summary>
        readonly List<Tuple<string, string>> mails = new List<Tuple<string, string>>();
        /// <summary>
        /// The tag makes every address unique to this test, so mails the shared MailService still
        /// sends from an earlier test cannot match.
        /// </summary>
        readonly string tag = Guid.NewGuid().ToString("N");

        public AlertTests()
        {
            DaoTests.FreshDataDirectory();

            listener.Start();
            new Thread(() =>
            {
                // Stop in Dispose makes AcceptTcpClient throw a SocketException, which ends this
                // loop.
                try { while (true) { TcpClient c = listener.AcceptTcpClient(); new Thread(() => Serve(c)) { IsBackground = true }.Start(); } }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
            MailService.getInstance().refreshServer(new MailServerInfo { host = "127.0.0.1", port = ((IPEndPoint)listener.LocalEndpoint).Port,
                subject = "alert", userName = "qualero@test.local", password = "", timeout = 5000 });
            MailService.getInstance().setEnable(true);
        }

        public void Dispose()
        {
            MailService.getInstance().setEnable(false);
            listener.Stop();
        }

        /// <summary>Enough SMTP for SmtpClient; refuses recipients that start with "refused".</summary>
        void Serve(TcpClient client)
        {
            using (client)
            using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
            using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                writer.WriteLine("220 test");
                string line, rcpt = null;
                while ((line = reader.ReadLine()) != null)
                {
                    string cmd = line.ToUpperInvariant();
                    if (cmd.StartsWith("RCPT"))
                    {
                        // "RCPT TO:<x@y>" gives "x@y". The recipient is kept for the DATA that
                        // follows.
                        rcpt = line.Substring(line.IndexOf('<') + 1).TrimEnd('>');
                        writer.WriteLine(rcpt.StartsWith("refused") ? "550 no such user" : "250 ok");
                    }
                    else if (cmd == "DATA")
                    {
                        writer.WriteLine("354 go on");
                        var data = new List<string>();
                        while ((line = reader.ReadLine()) != ".") data.Add(line);
                        // Headers end at the first blank line. The body lines are joined without
                        // line breaks, so wrapped base64 becomes one string before it is decoded.
                        int blank = data.IndexOf("");
                        string body = string.Concat(data.Skip(blank + 1));
                        // Only a header that names base64 makes the body decoded; otherwise it is
                        // kept as sent.
                        if (data.Take(blank).Any(h => h.ToLowerInvariant().Contains("base64")))
                            body = Encoding.UTF8.GetString(Convert.FromBase64String(body));
                        lock (mails) mails.Add(Tuple.Create(rcpt, body));
                        writer.WriteLine("250 queued");
                    }
                    else if (cmd == "QUIT") { writer.WriteLine("221 bye"); break; }
                    else writer.WriteLine("250 ok");
                }
            }
        }

        List<string> BodiesTo(string address)
        {
            lock (mails) return mails.Where(m => m.Item1 == address).Select(m => m.Item2).ToList();
        }

        void WaitFor(Func<bool> condition)
        {
            // Polls every 100 ms, up to 200 times (20 s), then asserts once more so a timeout
            // fails the test.
            for (int i = 0; i < 200 && !condition(); i++) Thread.Sleep(100);
            Assert.True(condition(), "timed out");
        }

        string Recipient(string name, int deviceId)
        {
            var user = new UserData { email = name + tag + "@test.local" };
            UserDao.insertUser(user);
            UserAlertRelationDao.insertUserAlertRelationList(new List<UserAlertRelationData> { new UserAlertRelationData {
                userId = user.id, relationType = EAlertRelationType.DEVICE_ALL, deviceId = deviceId } });
            return user.email;
        }

        static void Raise(AlertType type, int deviceId, string message)
        {
            AlertManager.getInstance().producer(new AlertData { type = type, deviceId = deviceId, signalId = 5, dtime = DateTime.Now, message = message, isAlert = true });
        }

        [Fact]
        public void AlertsReachOnlyTheRecipientsOfTheirDevice()
        {
            // The parser turns an alert into the text that is mailed; here that is its message.
            AlertManager.getInstance().registerAlertParser(a => a.message);
            string a = Recipient("a", 1), b = Recipient("b", 2);

            Raise(AlertType.DEVICE, 1, "A offline");
            Raise(AlertType.DEVICE, 2, "B offline");
            Raise(AlertType.SIGNAL02, 1, "A signal");
            Raise(AlertType.DEVICE, 2, "B online");
            // Both queues are first in, first out: once B's last mail is in, every earlier one is.
            WaitFor(() => BodiesTo(b).Count == 2);

            List<string> toA = BodiesTo(a);
            Assert.Equal(2, toA.Count);
            Assert.EndsWith(" A offline", toA[0]);
            Assert.EndsWith(" A signal", toA[1]);
            Assert.EndsWith(" B offline", BodiesTo(b)[0]);
            int total;
            // Only the two alerts of device 1 are counted. The window from today to two days on
            // holds their DateTime.Now.
            AlertDao.select(1, DateTime.Today, DateTime.Today.AddDays(2), out total, 1, 10);
            Assert.Equal(2, total);
        }

        [Fact]
        public void MailServiceDropsARefusedMailAndSendsTheNext()
        {
            // The refused mail is queued first, so the second mail proves that a failed send does
            // not stop the queue.
            MailService.getInstance().producer("refused" + tag + "@test.local", "first");
            MailService.getInstance().producer("ok" + tag + "@test.local", "second");

            WaitFor(() => BodiesTo("ok" + tag + "@test.local").Count == 1);
            Assert.Equal("second", BodiesTo("ok" + tag + "@test.local")[0]);
            Assert.Empty(BodiesTo("refused" + tag + "@test.local"));
        }
    }
}
