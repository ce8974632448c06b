/*
 * Checks the order in which the Fakes stub of OperatorArgumentException picks Message: a
 * MessageGet delegate wins, with the delegate cleared CallBase returns the real message, and with
 * both off the getter throws NotImplementedException.
 */
using System;
using Freebase4net.Fakes;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Freebase4net.Tests
{
    [TestClass]
    public class FakesTests
    {
        [TestMethod]
        public void StubOperatorArgumentException_Message_FromDelegateThenBaseThenBehavior()
        {
            var stub = new StubOperatorArgumentException("int") { MessageGet = () => "from the delegate" };
            Assert.AreEqual("from the delegate", stub.Message);

            stub.MessageGet = null;
            stub.CallBase = true;
            Assert.AreEqual(new OperatorArgumentException("int").Message, stub.Message);

            stub.CallBase = false;
            Assert.ThrowsExactly<NotImplementedException>(() => stub.Message);
        }
    }
}
