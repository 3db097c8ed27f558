/*
 * Checks the JSON that BreezeCommand subclasses write, and the parsing and text of the replies and
 * events read back. Commands are compared against exact JSON strings or checked through JObject,
 * so property order and null handling are part of what is tested. The reply side covers
 * CommandResult, RuntimeEvent and Status, each read with its FromJson method.
 */
using System;
using System.Globalization;
using System.Linq;
using Jallavia.Breeze.Client.Core;
using Jallavia.Breeze.Client.Core.Commands;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Jallavia.Breeze.Client.Core.Tests
{
    public class CommandTests
    {
        [Fact]
        public void Every_command_gives_json_with_Command_and_Id_first()
        {
            // Reflection picks every concrete BreezeCommand subclass in the library's assembly, so
            // a newly added command is checked without touching this test.
            var types = typeof(BreezeCommand).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(BreezeCommand)) && !t.IsAbstract);
            foreach (var type in types)
            {
                var constructor = type.GetConstructors().First();
                // Each constructor parameter gets its declared default or else the string "Value";
                // a required parameter whose type cannot take a string makes Invoke throw, so such
                // a command needs this line adjusted.
                var command = (BreezeCommand)constructor.Invoke(constructor.GetParameters().Select(p => p.HasDefaultValue ? p.DefaultValue : "Value").ToArray());
                // Both the compact and the indented output must keep the same property order.
                foreach (var json in new[] { command.ToJson(), command.ToJson(true) })
                {
                    var parsed = JObject.Parse(json);
                    // SendEventCommand writes its own Name and Message ahead of Command, as the
                    // exact strings below show, so for it alone the names before Command are
                    // skipped.
                    var names = parsed.Properties().Select(p => p.Name).SkipWhile(n => command is SendEventCommand && n != "Command");
                    Assert.Equal(new[] { "Command", "Id" }, names.Take(2));
                    Assert.Equal(command.Command, (string)parsed["Command"]);
                }
            }
        }

        [Fact]
        public void Commands_write_their_options_in_order_and_leave_out_ignored_nulls()
        {
            // Id is written even when null, and the options follow it in a fixed order.
            Assert.Equal("{\"Command\":\"InitializeCamera\",\"Id\":null,\"DeviceName\":\"SimulatorCamera\",\"UseReferences\":true,\"InitiationTime\":0,\"CameraId\":0}",
                new InitializeSimulatorCameraCommand().ToJson());
            Assert.Equal("{\"Name\":\"Done\",\"Message\":\"ok\",\"Command\":\"SendEvent\",\"Id\":\"7\"}", new SendEventCommand("Done", "ok") { Id = "7" }.ToJson());
            // Without a message the Message property is left out, but the null Id stays.
            Assert.Equal("{\"Name\":\"Done\",\"Command\":\"SendEvent\",\"Id\":null}", new SendEventCommand("Done").ToJson());
        }

        [Fact]
        public void Property_commands_add_their_pair_as_invariant_text()
        {
            var culture = CultureInfo.CurrentCulture;
            // German culture writes 1.5 as 1,5, so these checks pass only when the pair value is
            // formatted with the invariant culture; float, double and decimal are each tried.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal("{\"Command\":\"SetProperty\",\"Id\":null,\"FrameRate\":\"1.5\"}", new SetPropertyCommand("FrameRate", 1.5f).ToJson());
                Assert.Equal("{\"Command\":\"SetCameraProperty\",\"Id\":null,\"Gain\":\"0.25\"}", new SetCameraPropertyCommand("Gain", 0.25).ToJson());
                Assert.Equal("2.5", (string)JObject.Parse(new SetPropertyCommand("IntegrationTime", 2.5m).ToJson(true))["IntegrationTime"]);
            }
            finally
            {
                // Restored even on failure, so later tests on this thread do not run under German
                // formatting.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CommandResult_is_read_and_shown_with_code_message_and_stack_trace()
        {
            var result = CommandResult.FromJson("{\"Id\":\"1\",\"Success\":false,\"Error\":\"CameraError\",\"Code\":3,\"Message\":\"No camera\",\"StackTrace\":\"at Init\"}");
            Assert.False(result.Success);
            // Error, the code in parentheses and the message, then the stack trace after a CRLF.
            Assert.Equal("CameraError (3): No camera\r\nat Init", result.ToString());
            // With an empty message and no code only the Error text remains.
            Assert.Equal("Busy", CommandResult.FromJson("{\"Success\":false,\"Error\":\"Busy\",\"Message\":\"\"}").ToString());
        }

        [Fact]
        public void RuntimeEvent_shows_the_error_of_an_Error_event_and_the_failed_command()
        {
            // An Error event shows its error, code and message; any other event shows only its
            // name and ignores an Error field.
            Assert.Equal("Camera lost (2): frame 9", RuntimeEvent.FromJson("{\"Event\":\"Error\",\"Error\":\"Camera lost\",\"Code\":2,\"Message\":\"frame 9\"}").ToString());
            Assert.Equal("PredictionStarted", RuntimeEvent.FromJson("{\"Event\":\"PredictionStarted\",\"Error\":\"ignored\"}").ToString());

            // Built from a failed result and the command name, the text reads "Command <name>
            // failed (<code>): <message>: <stack trace>"; a successful result gives no event.
            var failed = new RuntimeEvent(new CommandResult { Success = false, Error = "NoCamera", Code = 4, Message = "m", StackTrace = "s" }, "Initialize");
            Assert.Equal("Command Initialize failed (4): m: s", failed.ToString());
            Assert.Null(new RuntimeEvent(new CommandResult { Success = true }, "Initialize").Event);
        }

        [Fact]
        public void Status_is_read_from_json()
        {
            // State 1 maps to Predicting, and 100.5 and 31.25 are exact in binary, so the float
            // checks hold without a tolerance.
            var status = Status.FromJson("{\"State\":1,\"WorkflowId\":\"wf\",\"CameraType\":\"Example\",\"FrameRate\":100.5,\"Temperature\":31.25,"
                + "\"LicenseExpiryDate\":\"2027-01-31\",\"SystemTime\":638000000000000000,\"SystemTimeFormat\":\"now\"}");
            Assert.Equal(Status.RuntimeState.Predicting, status.State);
            Assert.Equal("wf", status.WorkflowId);
            Assert.Equal("Example", status.CameraType);
            Assert.Equal(100.5f, status.FrameRate);
            Assert.Equal(31.25f, status.Temperature);
            Assert.Equal("2027-01-31", status.LicenseExpiryDate);
            Assert.Equal(638000000000000000UL, status.SystemTime);
            Assert.Equal("now", status.SystemTimeFormat);
        }
    }
}
