/*
 * Writes a small t9999 layout in EUC-KR to a temp file and checks what ResParser builds from it.
 * It then writes input fields through RawQuery and feeds it a reply through DispatchResponse, as a
 * broker callback would. RawQuery's private _inBufs and static _activeRequests are reached by
 * reflection through Field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using COPYTRADE.Xing;
using Xunit;

namespace COPYTRADE.Tests
{
    /// <summary>.res layout parsing and field writing/reading by that layout, on a small TR the test writes.</summary>
    public class EbestQueryTests : IDisposable
    {
        static readonly Encoding EucKr = Encoding.GetEncoding(949);
        /// <summary>
        /// A new GUID per test instance keeps runs from sharing the file; Dispose deletes it.
        /// </summary>
        readonly string res = Path.Combine(Path.GetTempPath(), "t9999-" + Guid.NewGuid().ToString("N") + ".res");

        public EbestQueryTests()
        {
            File.WriteAllLines(res, new[] {
                "BEGIN_FUNCTION_MAP",
                "\t.Func,시험조회(t9999),t9999,attr,block,headtype=A;",
                "\tBEGIN_DATA_MAP",
                "\tt9999InBlock,기본입력,input;",
                "\tbegin",
                "\t\t종목코드,shcode,shcode,char,6;",
                "\t\t수량,qty,qty,long,5;",
                "\t\t비율,rate,rate,float,6.2;",
                "\tend",
                "\tt9999OutBlock1,출력1,output,occurs;",
                "\tbegin",
                "\t\t종목명,hname,hname,char,8;",
                "\t\t현재가,price,curprice,long,6;",
                "\t\t빈칸,skip,skip,char,0;",
                "\t\t등락율,diff,diff,float,5.2;",
                "\tend",
                "\tEND_DATA_MAP",
                "END_FUNCTION_MAP" }, EucKr);
        }

        public void Dispose() => File.Delete(res);

        [Fact]
        public void LayoutIsReadFromTheResFile()
        {
            var layout = EbestQuery.ResParser.Load(res);
            Assert.Equal("t9999", layout.TrCode);
            // The "attr" item on the .Func line sets HasAttr.
            Assert.True(layout.HasAttr);
            Assert.Equal(new[] { true, false }, layout.Blocks.ConvertAll(b => b.IsInput));
            // Block keys are upper-cased, so BlockMap is looked up as T9999OUTBLOCK1.
            var outBlock = layout.BlockMap["T9999OUTBLOCK1"];
            Assert.Same(outBlock, layout.LastOutputBlock);
            Assert.True(outBlock.IsOccurs);
            // The record is 8 + 6 + 0 + 5 = 19 bytes. The zero-width skip field is left out of
            // Fields, so three offsets remain: hname 0, price 8, diff 14.
            Assert.Equal(19, outBlock.RecordSize);
            Assert.Equal(new[] { 0, 8, 14 }, outBlock.Fields.ConvertAll(f => f.Offset));
            // A field is found by both its second name and its third, regardless of case.
            Assert.Same(outBlock.FieldMap["PRICE"], outBlock.FieldMap["curprice"]);
            Assert.Equal(2, outBlock.FieldMap["diff"].DecDigits);
        }

        [Fact]
        public void FieldsAreWrittenAndReadAtTheirOffsets()
        {
            var q = new EbestQuery.RawQuery(null) { ResFileName = res };
            // Block and field names match regardless of case, and the buffer is keyed by the block
            // name as the layout spells it.
            q.SetFieldData("t9999inblock", "SHCODE", 0, "0059");
            q.SetFieldData("t9999InBlock", "qty", 0, "123");
            q.SetFieldData("t9999InBlock", "rate", 0, "3");
            var inBufs = (Dictionary<string, byte[]>)Field(q, "_inBufs");
            // shcode "0059" is left-aligned over spaces to 6 bytes and qty "123" is zero-filled to
            // 5 as "00123". rate "3" is written with two decimals in 6 bytes as "003.00", for 17
            // bytes in all.
            Assert.Equal("0059  00123003.00", Encoding.ASCII.GetString(inBufs["t9999InBlock"]));

            // Registered under a request ID as the broker callback does, then handed a reply with one separator after each field.
            var active = (Dictionary<int, EbestQuery.RawQuery>)Field(null, "_activeRequests");
            // The dictionary is changed under its own lock.
            lock (active) active[9001] = q;
            string 받은TR = null;
            q.ReceiveData += tr => 받은TR = tr;
            var reply = new List<byte>();
            foreach (var (name, price, diff) in new[] { ("삼성", "071000", "00150"), ("하이닉스", "180500", "-0125") })
                reply.AddRange(EucKr.GetBytes(name.PadRight(8 - EucKr.GetByteCount(name) + name.Length) + " " + price + " " + diff + " "));
            // The packet read from the broker's memory as the window procedure reads it: 5 ints, szTrCode[11],
            // the one-byte continue flag, szContinueKey[19], szUserData[31], szBlockName[17], lpData.
            var 패킷 = new byte[107];
            // Request ID 9001 goes in the first int; the other four ints stay zero.
            BitConverter.GetBytes(9001).CopyTo(패킷, 0);
            Encoding.ASCII.GetBytes("t9999").CopyTo(패킷, 20);
            // '1' in the continue flag makes IsNext true, and "K1" is the continue key.
            패킷[31] = (byte)'1';
            Encoding.ASCII.GetBytes("K1").CopyTo(패킷, 32);
            Encoding.ASCII.GetBytes("t9999OutBlock1").CopyTo(패킷, 82);
            IntPtr p = Marshal.AllocHGlobal(패킷.Length);
            try
            {
                Marshal.Copy(패킷, 0, p, 패킷.Length);
                // The reply bytes are passed beside the struct, and lpData in the packet stays
                // zero.
                EbestQuery.RawQuery.DispatchResponse(Marshal.PtrToStructure<RECV_PACKET>(p), reply.ToArray());
            }
            finally { Marshal.FreeHGlobal(p); }

            // The reply was routed to q by ID. It raised ReceiveData with the TR code, split the
            // data into two records and unregistered the request.
            Assert.Equal("t9999", 받은TR);
            Assert.True(q.IsNext);
            Assert.Equal(2, q.GetBlockCount("t9999OutBlock1"));
            Assert.Equal("하이닉스", q.GetFieldData("t9999OutBlock1", "hname", 1));
            Assert.Equal(71000, q.GetFieldDataLong("t9999OutBlock1", "curprice", 0));
            // diff carries two implied decimals, so "00150" reads 1.5 and "-0125" reads -1.25.
            Assert.Equal(1.5, q.GetFieldDataFloat("t9999OutBlock1", "diff", 0));
            Assert.Equal(-1.25, q.GetFieldDataFloat("t9999OutBlock1", "diff", 1));
            Assert.False(active.ContainsKey(9001));
        }

        /// <summary>
        /// A null object looks up a static field; anything else looks up an instance field.
        /// </summary>
        static object Field(object o, string name) => typeof(EbestQuery.RawQuery)
            .GetField(name, BindingFlags.NonPublic | (o == null ? BindingFlags.Static : BindingFlags.Instance)).GetValue(o);
    }
}
