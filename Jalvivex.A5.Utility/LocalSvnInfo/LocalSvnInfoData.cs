/*
 * Constants holding a source-control revision and a path string.
 */
namespace LocalSvnInfo
{
    public class LocalSvnInfoData
    {
        public const string __SvnRev__ = "1136";
        public const string __SvnPath__ = "tags: /A5.03.03";
    }
}
