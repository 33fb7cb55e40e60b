// Stand-in for the express company's electronic-waybill web service, which cannot be reached
// from here. It keeps its orders in eorders.json in the data folder (see SqlClient.cs): a
// submitted order gets the company's next waybill number, a cancel is refused for an unknown or
// already cancelled order, and the tracking of a waybill lists what happened to it.
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RentaRa
{
    public class KdApiEOrderDemo
    {
        private static readonly object s_Lock = new object();

        private string FileName
        {
            get { return Path.Combine(System.Data.SqlClient.SqlConnection.DataFolder(), "eorders.json"); }
        }

        private JArray Load()
        {
            return File.Exists(FileName) ? JArray.Parse(File.ReadAllText(FileName)) : new JArray();
        }

        private void Save(JArray orders)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            File.WriteAllText(FileName, orders.ToString());
        }

        private static JObject Trace(string station)
        {
            return new JObject { { "AcceptTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }, { "AcceptStation", station } };
        }

        private static string Answer(bool success, string reason, JObject extra = null)
        {
            JObject answer = extra ?? new JObject();
            answer["Success"] = success;
            answer["Reason"] = reason;
            return answer.ToString(Formatting.None);
        }

        /// <summary>Submits an order; the answer's LogisticCode is its waybill number.</summary>
        public string OrderSubmitByJson(string shipperCode, string orderCode, string sender, string receiver)
        {
            lock (s_Lock)
            {
                JArray orders = Load();
                int count = 0;
                foreach (JObject order in orders)
                {
                    if ((string)order["ShipperCode"] == shipperCode)
                    {
                        if ((string)order["OrderCode"] == orderCode)
                        {
                            return Answer(false, "订单编号已存在", new JObject { { "LogisticCode", order["LogisticCode"] } });
                        }
                        count++;
                    }
                }
                string logisticCode = shipperCode + (100000001 + count).ToString();
                orders.Add(new JObject {
                    { "ShipperCode", shipperCode }, { "OrderCode", orderCode }, { "LogisticCode", logisticCode },
                    { "State", "submitted" }, { "Traces", new JArray(Trace("已下单：" + sender + " 寄往 " + receiver)) } });
                Save(orders);
                return Answer(true, "", new JObject { { "LogisticCode", logisticCode } });
            }
        }

        /// <summary>Cancels an order; refused for an unknown or cancelled one.</summary>
        public string OrderCancelByJson(string shipperCode, string orderCode, string expNo, string customerName, string customerPwd)
        {
            lock (s_Lock)
            {
                JArray orders = Load();
                foreach (JObject order in orders)
                {
                    if ((string)order["ShipperCode"] == shipperCode && (string)order["OrderCode"] == orderCode && (string)order["LogisticCode"] == expNo)
                    {
                        if ((string)order["State"] == "cancelled")
                        {
                            return Answer(false, "订单已撤销");
                        }
                        order["State"] = "cancelled";
                        ((JArray)order["Traces"]).Add(Trace("已撤销"));
                        Save(orders);
                        return Answer(true, "");
                    }
                }
                return Answer(false, "订单不存在");
            }
        }

        /// <summary>What happened to a waybill, oldest first.</summary>
        public string OrderTraceByJson(string shipperCode, string expNo)
        {
            lock (s_Lock)
            {
                foreach (JObject order in Load())
                {
                    if ((string)order["ShipperCode"] == shipperCode && (string)order["LogisticCode"] == expNo)
                    {
                        return Answer(true, "", new JObject { { "Traces", order["Traces"] } });
                    }
                }
                return Answer(false, "单号不存在", new JObject { { "Traces", new JArray() } });
            }
        }
    }
}
