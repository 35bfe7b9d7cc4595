/*
 * Builds two in-memory lists, users and mobile numbers linked by userid, inner-joins them with
 * LINQ on user id, and prints a window of the joined rows to the console. Each joined row is
 * wrapped in a generic Pair with the user first and the mobile second. The query is lazy, so join,
 * skip and take run only when the foreach enumerates it. The program then waits for a line of
 * input before exiting.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace test_linq
{
    internal class Tbl_User
    {
        public int id { get; set; }
        public string name { get; set; }

        public string family { get; set; }
        public string city { get; set; }
    }

    internal class Tbl_Mobile
    {
        public int id { get; set; }
        public string mobile { get; set; }

        /// <summary>
        /// Matched against Tbl_User.id in the join, and one user can own several mobiles.
        /// </summary>
        public int userid { get; set; }
    }

    internal class Factor
    {
        public string dateorder { get; set; }
        public int price { get; set; }
    }

    /// <summary>
    /// Generic holder for two values, used as the row type of the join result.
    /// </summary>
    internal class Pair<T1, T2>
    {
        public Pair(T1 first, T2 second)
        {
            this.first = first;
            this.second = second;
        }

        public T1 first { get; set; }
        public T2 second { get; set; }
    }

    internal static class Test
    {
        /// <summary>
        /// Extension method, so "x".Talsazo() returns "Hello\tx".
        /// </summary>
        public static string Talsazo(this string txt)
        {
            return "Hello" + "\t" + txt;
        }
    }

    internal class Program
    {
        private static void Main(string[] args)
        {
            var user = new List<Tbl_User>()
            {
                new Tbl_User()
                {
                    id = 1,
                    name = "dana",
                    family = "samplei",
                    city = "isf"
                },
                new Tbl_User()
                {
                    id = 2,
                    name = "darius",
                    family = "demoyan",
                    city = "shi"
                },
                new Tbl_User()
                {
                    id = 3,
                    name = "kian",
                    family = "testi",
                    city = "mash"
                }
            };
            var mbl = new List<Tbl_Mobile>()
            {
                new Tbl_Mobile()
                {
                    id = 1,
                    mobile = "0900000001",
                    userid=1
                },
                new Tbl_Mobile()
                {
                    id = 2,
                    mobile = "0900000002",
                    userid=2
                },
                new Tbl_Mobile()
                {
                    id = 3,
                    mobile = "090000003",
                    userid=3
                },
                new Tbl_Mobile()
                {
                    id = 4,
                    mobile = "0900000004",
                    userid=3
                },
                new Tbl_Mobile()
                {
                    id = 5,
                    mobile = "090000005",
                    userid=2
                },
                new Tbl_Mobile()
                {
                    id = 6,
                    mobile = "0900000006",
                    userid=3,

                }
            };

            // The join keeps user order, and each user's mobiles in list order, giving six rows:
            // (1,m1),(2,m2),(2,m5),(3,m3),(3,m4),(3,m6). Users with no mobile would be dropped.
            // Skip(1).Take(3) then keeps rows two to four.
            var res = (from us in user
                      join mb in mbl on us.id equals mb.userid
                      select new Pair<Tbl_User, Tbl_Mobile>(us, mb)).Skip(1).Take(3);

            foreach (var item in res)
            {
                // Prints darius demoyan twice (0900000002, then 090000005), then kian testi with
                // 090000003.
                Console.WriteLine(item.first.name + "\t" + item.first.family + "\t" + item.second.mobile);
            }

            // Keeps the console open until Enter is pressed.
            Console.ReadLine();
        }
    }
}
