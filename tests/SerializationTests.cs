/*
 * Uses xUnit to check that an object, a string list and a byte array each come back unchanged
 * after a write and read through the serialization helpers. It also checks that failing inputs
 * give null or false instead of throwing. Each test works in a fresh temp subdirectory, and
 * Dispose deletes that subdirectory with everything in it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Framework.Utils.Serialization;
using Xunit;

namespace Framework.Tests
{
    public class Sample
    {
        public string Name;
        public int Count;
        public List<int> Values;
    }

    public class NoParameterlessConstructor
    {
        public NoParameterlessConstructor(int value)
        {
        }
    }

    public class SerializationTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so no two tests share a folder.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory().FullName;

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string PathOf(string name)
        {
            return Path.Combine(folder, name);
        }

        private static void AssertSample(Sample loaded)
        {
            Assert.Equal("car", loaded.Name);
            Assert.Equal(3, loaded.Count);
            Assert.Equal(new List<int> { 1, 2, 3 }, loaded.Values);
        }

        private static Sample NewSample()
        {
            return new Sample { Name = "car", Count = 3, Values = new List<int> { 1, 2, 3 } };
        }

        [Fact]
        public void ObjectSavedToXmlFileLoadsBack()
        {
            var file = PathOf("sample.xml");
            Dumper.SaveObjectToXML(NewSample(), file);

            AssertSample(Dumper.LoadObjectFromXML<Sample>(file));
            // A file that was never written is expected to load as null.
            Assert.Null(Dumper.LoadObjectFromXML<Sample>(PathOf("missing.xml")));
        }

        [Fact]
        public void ObjectSerializedToXmlStringDeserializesBack()
        {
            var xml = XMLSerializator.XMLSerializeObject(NewSample());

            AssertSample(XMLSerializator.XMLDeserializeObject<Sample>(xml));
            // A type without a parameterless constructor is expected to serialize to null.
            Assert.Null(XMLSerializator.XMLSerializeObject(new NoParameterlessConstructor(1)));
            // The inline DTD declares entity n, and the whole document is expected to be rejected
            // as null rather than have the entity expanded into Name.
            var withDtd = "<?xml version=\"1.0\"?><!DOCTYPE Sample [<!ENTITY n \"car\">]>"
                + "<Sample><Name>&n;</Name></Sample>";
            Assert.Null(XMLSerializator.XMLDeserializeObject<Sample>(withDtd));
        }

        [Fact]
        public void StringListWrittenReadsBackInOrder()
        {
            var file = PathOf("lines.txt");
            // The empty middle entry checks that blank lines survive, so all three items read back
            // in order.
            var lines = new List<string> { "first", "", "third" };

            Assert.True(Dumper.WriteStringList(lines, file));
            Assert.Equal(lines, Dumper.ReadToStringList(file));
            Assert.Null(Dumper.ReadToStringList(PathOf("missing.txt")));
            // A null list is expected to report failure with false.
            Assert.False(Dumper.WriteStringList(null, PathOf("null.txt")));
        }

        [Fact]
        public void ByteArrayWrittenReadsBack()
        {
            var file = PathOf("bytes.bin");
            var bytes = new byte[] { 0, 1, 254, 255 };

            Assert.True(Dumper.WriteByteArray(bytes, file));
            Assert.Equal(bytes, Dumper.ReadByteArray(file));
            // A zero-length file is expected to read as null, not as an empty array.
            File.WriteAllBytes(PathOf("empty.bin"), new byte[0]);
            Assert.Null(Dumper.ReadByteArray(PathOf("empty.bin")));
        }
    }
}
