using GameFlow;
using UnityEngine;
using Xunit;

namespace GameFlow.Tests
{
    public class ProgramTests : Scene
    {
        [Fact]
        public void ProgramRunsHelloWorldAndLogMessages()
        {
            Program program = NewProgram();
            Add<HelloWorld>(program);
            Set(Add<LogMessage>(program), "_message", "Hi");
            LogMessage warning = Add<LogMessage>(program);
            Set(warning, "_message", "Careful");
            Set(warning, "_messageType", LogMessage.MessageType.Warning);

            string log = Play(program);

            Assert.Equal("Hello, World!\nHi\n\nWarning: Careful\n\n", log.Replace("\r", ""));
            Assert.True(program.finished);
        }
    }
}
