// Stand-in for the command line of a device on the bench (a module console, a switch CLI) as seen
// through a serial link or a telnet session. It reads commands from a stream and writes answers
// worked out from them:
//   echo <text>   prints <text>
//   add <n> <m>.. prints the sum
//   list <n>      prints "line 1".."line <n>", pausing with "--More--" every PageLines lines
//                 until any key comes
//   anything else prints "ERROR unknown command: <cmd>"
// then the prompt. With User set it first asks "login: " (once; a blank line only echoes) and
// "Password: ". Ansi wraps the prompt in ANSI colour escapes. DropOnNextCommand makes the next
// command end the session unanswered (a dropped link).
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Stubs.Devices
{
    public class CliDevice
    {
        const string Prompt = "/> ";
        public bool Ansi { get; set; }
        public int PageLines { get; set; } = 4;
        public string User { get; set; }
        public string Password { get; set; }
        public string Banner { get; set; } = "Selvorio CLI";

        /// <summary>Set to drop the session at the next command line instead of answering it.</summary>
        public bool DropOnNextCommand { get; set; }

        int sessions;
        int commands;

        /// <summary>Sessions started so far.</summary>
        public int Sessions { get { return sessions; } }

        /// <summary>Command lines answered so far (logins not counted).</summary>
        public int Commands { get { return commands; } }

        /// <summary>Serves one session on a link until the link closes (or the session is dropped).</summary>
        public void Run(Stream link)
        {
            Interlocked.Increment(ref sessions);
            var session = new Session(this, link);
            try
            {
                session.Serve();
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                link.Dispose();
            }
        }

        class Session
        {
            readonly CliDevice dev;
            readonly Stream link;
            readonly byte[] buf = new byte[1024];
            int len, pos;
            bool lastWasCr;

            public Session(CliDevice dev, Stream link)
            {
                this.dev = dev;
                this.link = link;
            }

            void Write(string s)
            {
                var b = Encoding.UTF8.GetBytes(s);
                link.Write(b, 0, b.Length);
                link.Flush();
            }

            string PromptText
            {
                get { return dev.Ansi ? "\x1b[1;32m" + Prompt.TrimEnd() + "\x1b[0m " : Prompt; }
            }

            /// <summary>Next input byte, or -1 when the link closed.</summary>
            int NextByte()
            {
                if (pos == len)
                {
                    len = link.Read(buf, 0, buf.Length);
                    pos = 0;
                    if (len <= 0) return -1;
                }
                return buf[pos++];
            }

            /// <summary>
            /// One input line ('\r', '\n' or "\r\n" ends it), echoed when echo is on; null when the
            /// link closed.
            /// </summary>
            string ReadLine(bool echo)
            {
                var line = new StringBuilder();
                var echoed = new StringBuilder();
                while (true)
                {
                    int c = NextByte();
                    if (c < 0) return null;
                    bool wasCr = lastWasCr;
                    lastWasCr = c == '\r';
                    if (c == '\n' && wasCr) continue;
                    if (c == '\r' || c == '\n')
                    {
                        Write(echoed + "\r\n");
                        return line.ToString();
                    }
                    line.Append((char)c);
                    if (echo) echoed.Append((char)c);
                    // Echo what has come so far in one write.
                    if (pos == len && echoed.Length > 0)
                    {
                        Write(echoed.ToString());
                        echoed.Clear();
                    }
                }
            }

            bool Login()
            {
                Write("login: ");
                while (true)
                {
                    var user = ReadLine(true);
                    if (user == null) return false;
                    // A blank line is only echoed: the login prompt already stands.
                    if (user.Trim().Length == 0) continue;
                    Write("Password: ");
                    var pass = ReadLine(false);
                    if (pass == null) return false;
                    if (user.Trim() == dev.User && pass == dev.Password)
                    {
                        Write("Welcome " + user.Trim() + "\r\n");
                        return true;
                    }
                    Write("Login incorrect\r\nlogin: ");
                }
            }

            public void Serve()
            {
                Write(dev.Banner + "\r\n");
                if (dev.User != null && !Login()) return;
                Write(PromptText);
                while (true)
                {
                    var line = ReadLine(true);
                    if (line == null) return;
                    var words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length > 0)
                    {
                        if (dev.DropOnNextCommand)
                        {
                            dev.DropOnNextCommand = false;
                            return;
                        }
                        Interlocked.Increment(ref dev.commands);
                        if (!Answer(words[0], words.Skip(1).ToArray(), line.Trim())) return;
                    }
                    Write(PromptText);
                }
            }

            bool Answer(string cmd, string[] args, string line)
            {
                int n;
                switch (cmd)
                {
                    case "echo":
                        Write(line.Substring(4).Trim() + "\r\n");
                        return true;
                    case "add":
                        long sum = 0;
                        foreach (var a in args)
                        {
                            long v;
                            if (!long.TryParse(a, out v))
                            {
                                Write("ERROR not a number: " + a + "\r\n");
                                return true;
                            }
                            sum += v;
                        }
                        Write(sum + "\r\n");
                        return true;
                    case "list":
                        if (args.Length != 1 || !int.TryParse(args[0], out n))
                        {
                            Write("ERROR usage: list <n>\r\n");
                            return true;
                        }
                        for (int i = 1; i <= n; i++)
                        {
                            Write("line " + i + "\r\n");
                            if (i % dev.PageLines == 0 && i < n)
                            {
                                Write("--More--");
                                if (NextByte() < 0) return false;
                                // Any key goes on; the rest of what came with it is dropped.
                                pos = len;
                                Write("\r        \r");
                            }
                        }
                        return true;
                    default:
                        Write("ERROR unknown command: " + cmd + "\r\n");
                        return true;
                }
            }
        }
    }
}
