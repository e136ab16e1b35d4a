/*
 * Checks how the connect response and token classes map to JSON with Newtonsoft.Json, both reading
 * a full response from text and writing objects back out.
 */
using Newtonsoft.Json;
using Xunit;

namespace rms2
{
    public class ApplyInfoTests
    {
        [Fact]
        public void ConnectResponseFillsEveryField()
        {
            // Keys in the classes' order, so writing the filled response back gives the same text.
            string json = @"{""code"":200,""message"":""ok"",""data"":{""device_name"":""press"",""device_mac"":""00:11:22:33:44:55"","
                + @"""device_version"":""1.2"",""company_name"":""acme"",""plcIp"":""127.0.0.2"",""hmiIp"":""127.0.0.3"",""ssh_port"":""2222"","
                + @"""ports"":[{""ip"":""127.0.0.2"",""localPort"":502,""serverPort"":10502},{""ip"":""127.0.0.3"",""localPort"":5900,""serverPort"":15900}]}}";
            ApplyConnectResponse response = JsonConvert.DeserializeObject<ApplyConnectResponse>(json);
            Assert.Equal("2222", response.data.ssh_port);
            Assert.Equal(15900, response.data.ports[1].serverPort);
            // Equal text on the way back out shows that no key is renamed, dropped or added. It
            // also shows that ssh_port stays a quoted string while the port numbers stay numbers.
            Assert.Equal(json, JsonConvert.SerializeObject(response));
        }

        [Fact]
        public void ApplyTokenSerializesUnderItsKeys()
        {
            // The constructor's first argument lands under id_rsa and the second under token.
            Assert.Equal(@"{""id_rsa"":""key"",""token"":""secret""}", JsonConvert.SerializeObject(new ApplyToken("key", "secret")));
        }
    }
}
