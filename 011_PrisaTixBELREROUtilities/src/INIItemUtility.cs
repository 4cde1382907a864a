/*
 * Splits a string such as "A[1]|B[22]" into two parallel collections, names ("A", "B") in
 * ItemNames and bracketed values ("1", "22") in ItemValues, so that index i of one pairs with
 * index i of the other and the input order is kept. All the parsing happens in the constructor,
 * and the two properties only hand back the filled collections.
 */
using System;
using System.Collections.ObjectModel;

namespace PrisaTix.BELRERO.Utilities
{
    /// <summary>
    /// 以“Name1[Value1]|Name2[Value2]”的格式来解析数据。
    /// </summary>
    public class INIItemUtility
    {
        // 保存子选项名称的列表集合
        private Collection<string> mcolItemName = null;
        // 保存子选项的值的列表集合
        private Collection<string> mcolItemValue = null;

        /// <summary>
        /// 类初始化解释传入的itemValue的文本内容变成数组列表
        /// </summary>
        /// <param name="ItemValue">要解释的字符串</param>
        public INIItemUtility(string ItemValue)
        {
            // A null ItemValue makes the Split call below throw, and an empty string yields one
            // empty piece, which has no "[" and so adds nothing.
            char[] splitter = { '|' };

            // 初始化保存变量
            int idenPos = 0;
            string itemValue = "";
            // 对传入的字符串以“|”拆分，再以“[”为分隔符，类似
            // “10.10.10.110[一区一楼]|10.10.10.10[二区二楼]”
            // 的分解为数组，然后保存每个分解内容的左边一段保存到一个列表中，把
            // 其右边方括号内的值保存到另外一个列表中。
            // 这样做是为了能够记录数据的顺序。
            string[] itemValues = ItemValue.Split(splitter);
        
            // 初始化列表对象
            mcolItemName = new Collection<string>();
            mcolItemValue = new Collection<string>();

            // 遍历拆分为数组的字符串，然后保存其到列表中
            for (int i = 0; i < itemValues.Length; i++)
            {
                // 寻找分隔符的位置
                idenPos = itemValues[i].IndexOf("[");

                // 如果分隔符位置有效的话，把数值分解为作用域和数值两部分，分开保存
                // 分隔符为无效数值则不进行处理
                if (idenPos >= 0)
                {
                    // 保存名称到范围列表
                    mcolItemName.Add(itemValues[i].Substring(0,idenPos));
                    // 保存数值右段值到规定列表中
                    itemValue = itemValues[i].Substring(idenPos + 1, itemValues[i].Length - idenPos - 2);
                    // The value is the text after the first "[" with the last character dropped,
                    // whatever it is: for "B[22]", idenPos is 1 and the length is 5-1-2=2, which
                    // gives "22". A piece that ends right at "[" gives a negative length, and
                    // Substring throws.
                    mcolItemValue.Add(itemValue);

                }
            }
        }

        /// <summary>
        /// 获取分割字符串得到的名称组
        /// </summary>
        public Collection<string> ItemNames
        {
            get
            {
                return(mcolItemName);
            }
        }


        /// <summary>
        /// 获取分割字符串得到的范围组
        /// </summary>
        public Collection<string> ItemValues
        {
            get
            {
                return (mcolItemValue);
            }
        }

    }
}
