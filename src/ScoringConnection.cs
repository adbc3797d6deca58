using System;

namespace TKD_OP
{
    /// <summary>
    /// Holds the link to one scoring device at a time, identified by its IP, and the last packet
    /// still waiting for that device to confirm.
    /// </summary>
    public class ScoringConnection //채점기 연결
    {
        public long ReceiveTime = 0; // 마지막 수신 시간
        public string ScoringIp = null; //채점기 연결 ip
                                        //성적 수신 패킷
                                        //S x4 ' ' N f9 C4 CA1 CP1 CP2 CP3 ' ' F6 FA1 FA2 FA3 FA4 FA5 FA6 ' ' P4 FP1 FP2 FP3 FP4 연기 종료 했을경우 맨뒷쪽 0으로 숫자만큼 채움
                                        //S 0200 N 9 9.5 8.6 8.7 8.5 7.8 619 0000
                                        //S 12 34567890123456790123456789012345678901234567890
                                        // 채점기 응답 패킷
                                        //A x4 R
                                        //A 0001 R
                                        //A | 1 2 34
        public string Data = "";//전송할 데이터

        public void Receive(string scoringIp, string result) //채점기로 부터 패킷 수신
        {
            if (ScoringIp == null) // 연결이 전혀 안되어 있을경우
            {
                ScoringIp = scoringIp;
                ReceiveTime = DateTimeOffset.Now.ToUnixTimeMilliseconds();
            }
            else if (ScoringIp == scoringIp) // 같은 채점기에서 온 메세지일 경우 연결 상태 유지
            {
                ReceiveTime = DateTimeOffset.Now.ToUnixTimeMilliseconds();
            }
            else  // 다른 채점기에서 들어온 패킷일 경우
            {
                var currentTime = DateTimeOffset.Now.ToUnixTimeMilliseconds();
                // Uses the same 3000 ms limit as Connected(). An ignored device's packets update
                // neither IP nor time, so it must wait until the linked one goes quiet.
                if (currentTime - ReceiveTime > 3000) // 연결이 끝어진 상태면 이전 연결 취소
                {
                    ScoringIp = scoringIp;
                    ReceiveTime = DateTimeOffset.Now.ToUnixTimeMilliseconds();
                }
                else // 아닐 경우 메세지 무시
                {

                }
            }

            // Only the linked device's reply clears the stored packet; one from a device ignored
            // above leaves it to be resent.
            if (ScoringIp == scoringIp && result != null && result.StartsWith("R")) // 성적 수신 응답일 경우 재전송할 데이터 삭제
            {
                Data = "";
            }
        }

        /// <summary>
        /// Null or empty data resends the stored packet instead. Nothing is sent until some device
        /// has linked, since ScoringIp is never reset to null.
        /// </summary>
        public void SendResponse(System.Net.Sockets.UdpClient sender, int port, string data) //채점기로 응답 패킷 전송
        {
            if (ScoringIp != null) // 연결이 되어 있을 경우
            {
                if (data != null && data != "") //성적 전송 해야하는 경우
                {
                    byte[] send_buffer = System.Text.Encoding.UTF8.GetBytes(data);
                    System.Diagnostics.Debug.WriteLine("send ip = " + ScoringIp + ", port = " + port + ", data = " + data);
                    sender.Send(send_buffer, send_buffer.Length, ScoringIp, port); // 데이터 전송
                    // && binds tighter than ||. Packets kept for resending are those starting with
                    // "R" other than a bare "R", and exactly "S". A bare "R" goes out once.
                    if (data.StartsWith("R") && data != "R" || data == "S")
                    {
                        Data = data;
                    }
                }
                else if (Data != null && Data != "") //성적 전송 안해도 되는 경우 이전 패킷 재전송
                {
                    byte[] send_buffer = System.Text.Encoding.UTF8.GetBytes(Data);
                    System.Diagnostics.Debug.WriteLine("send ip = " + ScoringIp + ", port = " + port + ", data = " + Data);
                    sender.Send(send_buffer, send_buffer.Length, ScoringIp, port); // 데이터 전송
                }
            }
        }

        public bool Connected() //채점기 연결 상태 리턴
        {
            var currentTime = DateTimeOffset.Now.ToUnixTimeMilliseconds();
            // ReceiveTime starts at 0, so this is false until the first packet. Example: last
            // receive at 10000 ms, still connected at 13000, not at 13001.
            if (currentTime - ReceiveTime > 3000) // 연결이 끊어진 경우
            {
                return false;
            }
            return true;
        }
    }
}
