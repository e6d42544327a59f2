/*
 * Checks that a Thrift struct written with the binary protocol reads back equal and keeps which
 * fields were set, and that fields the reader skips are passed over whole. Each test writes into a
 * MemoryStream, rewinds it, then reads from the same stream.
 */
using System.IO;
using msg;
using Thrift.Protocol;
using Thrift.Transport;
using Xunit;

public class MsgTests
{
	static TBinaryProtocol Protocol(MemoryStream stream)
	{
		return new TBinaryProtocol(new TStreamTransport(stream, stream));
	}

	[Fact]
	public void MessageRoundTripsWithTheFieldsThatWereSet()
	{
		var sent = new ReviewReward_SC { Result = ReviewRewardResult.ERROR_ALREADY, RewardType = 3, Cash = 0 };
		var stream = new MemoryStream();
		sent.Write(Protocol(stream));
		stream.Position = 0;
		var got = new ReviewReward_SC();
		got.Read(Protocol(stream));
		Assert.Equal(sent.ToString(), got.ToString());
		// Cash set to 0 still counts as set, while rewardValue, never assigned, stays unset after
		// the read.
		Assert.True(got.__isset.result && got.__isset.rewardType && got.__isset.cash);
		Assert.False(got.__isset.rewardValue);
	}

	[Fact]
	public void UnknownStructAndListFieldsAreSkippedWhole()
	{
		var stream = new MemoryStream();
		var w = Protocol(stream);
		w.WriteStructBegin(new TStruct("ReviewReward_SC"));
		w.WriteFieldBegin(new TField("unknownStruct", TType.Struct, 9));
		w.WriteFieldBegin(new TField("inner", TType.I32, 1));
		w.WriteI32(4);
		// This stop ends only the nested struct, not the outer one.
		w.WriteFieldStop();
		w.WriteFieldBegin(new TField("unknownList", TType.List, 10));
		w.WriteListBegin(new TList(TType.String, 2));
		w.WriteString("a");
		w.WriteString("bc");
		w.WriteFieldBegin(new TField("cash", TType.I32, 4));
		w.WriteI32(77);
		w.WriteFieldStop();
		stream.Position = 0;
		var got = new ReviewReward_SC();
		got.Read(Protocol(stream));
		Assert.Equal(77, got.Cash);
		// Position equal to Length means every byte was consumed, through the outer stop.
		Assert.Equal(stream.Length, stream.Position);
	}
}
