/*
 * Sends one mail through each of NotesMail, OutlookMail and Pop3Mail, then checks the result by
 * reading the .eml files that appear in an outbox folder named by the MAIL_OUTBOX_DIR environment
 * variable. Each test gets a fresh work folder, outbox and attachment file. The Notes tests also
 * write a notes.ini and point the Notes.exe App Paths registry key at its folder. Dispose clears
 * the variable, removes that key and deletes the folder. AssertOneMailWithAttachment is the shared
 * check: exactly one mail, with the expected subject header and the attachment's base64 body.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using PrisaTix.Common.Utilities;
using Xunit;

namespace PrisaTix.Tests.Common
{
    /// <summary>
    /// One mail through each of 009's senders (Lotus Notes, Outlook, MAPI); the mail programs'
    /// stand-ins deliver what they send as .eml files into the folder named by MAIL_OUTBOX_DIR.
    /// </summary>
    public class MailTests : IDisposable
    {
        /// <summary>
        /// Per-machine App Paths entry whose Path value WriteNotesIni sets to the folder holding
        /// notes.ini.
        /// </summary>
        private const string NotesAppPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Notes.exe";
        private readonly string work = Path.Combine(Path.GetTempPath(), "MailTests_" + Guid.NewGuid().ToString("N"));
        private readonly string outbox;
        private readonly string attachment;

        public MailTests()
        {
            outbox = Path.Combine(work, "outbox");
            Directory.CreateDirectory(outbox);
            // Set for the whole process, so anything running in it sees this outbox until Dispose
            // clears the variable.
            Environment.SetEnvironmentVariable("MAIL_OUTBOX_DIR", outbox);
            attachment = Path.Combine(work, "scan.tif");
            // A small binary file; its exact bytes are later compared, base64-encoded, against the
            // mail body.
            File.WriteAllBytes(attachment, new byte[] { 0x49, 0x49, 0x2A, 0x00, 1, 2, 3, 4, 5 });
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("MAIL_OUTBOX_DIR", null);
            // throwOnMissingSubKey false lets the tests that never wrote the key clean up without
            // an exception.
            Registry.LocalMachine.DeleteSubKeyTree(NotesAppPath, false);
            try { Directory.Delete(work, true); } catch { }
        }

        /// <summary>The one mail file in the outbox, checked for subject and attachment.</summary>
        private void AssertOneMailWithAttachment(string subject)
        {
            string[] mails = Directory.GetFiles(outbox, "*.eml");
            Assert.Single(mails);
            string mail = File.ReadAllText(mails[0]);
            // The trailing CRLF makes this match the whole subject header rather than the start of
            // a longer subject.
            Assert.Contains("Subject: " + subject + "\r\n", mail);
            Assert.Contains("filename=\"scan.tif\"", mail);
            // InsertLineBreaks wraps the base64 into 76-character lines, so the mail must wrap its
            // attachment body the same way for the text to be found.
            Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(attachment), Base64FormattingOptions.InsertLineBreaks), mail);
        }

        private void WriteNotesIni(string lines)
        {
            string notesFolder = Path.Combine(work, "Notes");
            Directory.CreateDirectory(notesFolder);
            File.WriteAllText(Path.Combine(notesFolder, "notes.ini"), lines);
            // CreateSubKey opens the key if it already exists, so a second call in one test only
            // replaces Path.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(NotesAppPath))
            {
                key.SetValue("Path", notesFolder);
            }
        }

        [Fact]
        public void NotesMailSendsThroughTheMailServerOfNotesIni()
        {
            // The indented MailServer line is not taken; the unindented one is, and its value
            // keeps everything after the first '=', so "CN=Mail01/O=Office" comes through whole.
            WriteNotesIni("[Notes]\n MailServer=indented/Ignored\nMailServer=CN=Mail01/O=Office\nMailFile=mail\\user.nsf\n");
            NotesMail mail = new NotesMail();

            // Initialize returns null when it found no errors.
            Assert.Null(mail.Initialize());
            Assert.Equal("CN=Mail01/O=Office", mail.LotusNotesServerName);
            Assert.Equal("mail\\user.nsf", mail.LotusNotesDBName);
            mail.Subject = "Notes scan";
            mail.Attachments.Add(attachment);
            // Notes reports MAIL_MAYBE_SENT rather than MAIL_SENT, yet the mail is still expected
            // in the outbox.
            Assert.Equal(enMailStatus.MAIL_MAYBE_SENT, mail.SendMail());
            AssertOneMailWithAttachment("Notes scan");
        }

        [Fact]
        public void NotesMailWithoutMailServerOrAttachmentSendsNothing()
        {
            // No MailServer line: Initialize reports exactly one generic failure, and SendMail
            // then refuses even with an attachment.
            WriteNotesIni("[Notes]\nMailFile=mail\\user.nsf\n");
            NotesMail mail = new NotesMail();

            Errors errors = mail.Initialize();
            Assert.Equal(1, errors.Count);
            Assert.Equal(enStatusCode.STATUS_GENERIC_FAILURE, errors.Item(0).Code);
            mail.Attachments.Add(attachment);
            Assert.Equal(enMailStatus.MAIL_ERROR, mail.SendMail());

            // Second case: a server line with no [Notes] header is still read (Initialize returns
            // null), but with no attachment SendMail returns MAIL_ERROR, and neither case leaves a
            // file in the outbox.
            WriteNotesIni("MailServer=CN=Mail01/O=Office\n");
            mail = new NotesMail();
            Assert.Null(mail.Initialize());
            Assert.Equal(enMailStatus.MAIL_ERROR, mail.SendMail());
            Assert.Empty(Directory.GetFiles(outbox));
        }

        [Fact]
        public void OutlookMailAttachesTheFilesThatExistAndIsSent()
        {
            OutlookMail mail = new OutlookMail();
            mail.Subject = "Outlook scan";
            mail.Attachments.Add(attachment);
            // A missing attachment is skipped rather than failing the send: the result is
            // MAIL_SENT and the mail never names missing.tif.
            mail.Attachments.Add(Path.Combine(work, "missing.tif"));

            Assert.Equal(enMailStatus.MAIL_SENT, mail.SendMail());
            AssertOneMailWithAttachment("Outlook scan");
            Assert.DoesNotContain("missing.tif", File.ReadAllText(Directory.GetFiles(outbox).Single()));
        }

        [Fact]
        public void Pop3MailSignsOnAndSendsThroughMapi()
        {
            Pop3Mail mail = new Pop3Mail();
            mail.Subject = "MAPI scan";
            mail.Attachments.Add(attachment);

            // The MAPI route reports MAIL_MAYBE_SENT, like Notes.
            Assert.Equal(enMailStatus.MAIL_MAYBE_SENT, mail.SendMail());
            AssertOneMailWithAttachment("MAPI scan");
        }

        [Fact]
        public void Pop3MailWithoutMailSystemReportsAnError()
        {
            // With the outbox variable cleared, the send must fail with MAIL_ERROR rather than
            // report a send.
            Environment.SetEnvironmentVariable("MAIL_OUTBOX_DIR", null);
            Pop3Mail mail = new Pop3Mail();
            mail.Attachments.Add(attachment);
            Assert.Equal(enMailStatus.MAIL_ERROR, mail.SendMail());
        }
    }
}
