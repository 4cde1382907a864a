/*
 * Holds compile-time string constants; both registry path constants contain the same text and end
 * with a backslash.
 */
namespace PrisaTix.BELRERO.Utilities
{
    public class modGarvetixType
    {
        public const string SYSTEMREGRTOOT = @"SOFTWARE\4simaging\SOLNORIA\";       //系统的注册表节点
        public const string SYSTEMREGRTOOTNOEND = @"SOFTWARE\4simaging\SOLNORIA\";

        public const string PRODUCTENGNAME = "LorleRo";             //产品的英文名称

    }
}
