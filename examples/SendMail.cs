// 009 mail: one scan mailed through Lotus Notes, Outlook and MAPI (Pop3Mail on its Pop3MailFrm);
// the stand-ins write each mail as a .eml file into MAIL_OUTBOX_DIR. Notes: as root.
// MAIL_OUTBOX_DIR=/tmp/outbox MONO_IOMAP=all xvfb-run -a csharp -r:009_PrisaTixCommonUtilities/bin/Debug/PrisaTix.Common.Utilities.dll examples/SendMail.cs
using System.IO;
using Microsoft.Win32;
using PrisaTix.Common.Utilities;

string outbox = Environment.GetEnvironmentVariable("MAIL_OUTBOX_DIR");
new DirectoryInfo(outbox).Create();
string scan = "/tmp/scan.tif";
File.WriteAllBytes(scan, new byte[] { 0x49, 0x49, 0x2A, 0x00 });

// Notes is found through its App Paths entry and the mail server line of its notes.ini.
new DirectoryInfo("/tmp/Notes").Create();
File.WriteAllText("/tmp/Notes/notes.ini", "[Notes]\nMailServer=CN=Mail01/O=Office\nMailFile=mail\\user.nsf\n");
using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Notes.exe"))
    key.SetValue("Path", "/tmp/Notes");
NotesMail notes = new NotesMail();
Console.WriteLine("Notes installed: " + (notes.Initialize() == null));
notes.Subject = "Scan by Notes";
notes.Attachments.AddRange(new[] { scan });
Console.WriteLine("Notes: " + notes.SendMail());

OutlookMail outlook = new OutlookMail();
outlook.Subject = "Scan by Outlook";
outlook.Attachments.AddRange(new[] { scan });
Console.WriteLine("Outlook: " + outlook.SendMail());

Pop3Mail mapi = new Pop3Mail();
mapi.Subject = "Scan by MAPI";
mapi.Attachments.AddRange(new[] { scan });
Console.WriteLine("MAPI: " + mapi.SendMail());

foreach (string mail in Directory.GetFiles(outbox, "*.eml"))
    Console.WriteLine(mail);
