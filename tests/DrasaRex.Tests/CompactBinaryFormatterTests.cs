using System;
using System.IO;
using DrasaRex.Runtime.Serialization;
using Xunit;

namespace DrasaRex.Tests
{
    public class CompactBinaryFormatterTests
    {
        [Serializable]
        public class Node
        {
            public string Name;
            public Node Parent;
            public Node Child;
            public Node Sibling;
        }

        [Fact]
        public void AGraphWithABackReferenceAndASharedObject_ComesBackWithTheSameShape()
        {
            CompactBinaryFormatter formatter = new CompactBinaryFormatter();
            formatter.AddType(new StringCompactBinaryFormatterHelper());
            formatter.AddType(typeof(Node));
            Node root = new Node { Name = "root" };
            root.Child = new Node { Name = "child", Parent = root };
            root.Sibling = root.Child;
            MemoryStream stream = new MemoryStream();

            formatter.Serialize(stream, root);
            stream.Position = 0;
            Node back = (Node)formatter.Deserialize(stream);

            Assert.Equal("child", back.Child.Name);
            Assert.Same(back, back.Child.Parent);
            Assert.Same(back.Child, back.Sibling);
            Assert.Equal(stream.Length, stream.Position);
        }
    }
}
