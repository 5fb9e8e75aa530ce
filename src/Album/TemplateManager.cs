/*
 * Builds the list of download templates offered for a given edition name, either a fixed set of
 * built-in templates or templates loaded from XML files plus two generic ones. Both builder
 * methods then make the same pass over their list: optionally drop templates that do not allow
 * multitasking, and move licensed templates ahead of the rest when license checking is requested.
 * The public entry point always passes false for license checking and leaves the multitask filter
 * off, so callers get every template in construction order.
 */
using System.Collections.Generic;
using Obremex.Download.Core;
using System.IO;
using Obremex.Download.Album.Custom;
using Obremex.Download.TempForm;
using System.Windows.Forms;
using Obremex.Download.Engine;
using Obremex.Download.Engine.HttpHelper;

namespace Obremex.Download.Album
{
    public class TemplateManager
    {
        /// <summary>
        /// Only the exact, case-sensitive strings "Advance" and "Expert" select a builder; any
        /// other value, including null, returns a new empty list rather than null.
        /// </summary>
        public static List<Template> GetUsableTemplate(string type)
        {
            switch (type)
            {
                case "Advance":
                    return GetUsableTemplate4Advance(false);
                case "Expert":
                    return GetUsableTemplate4Expert(false);
                default:
                    return new List<Template>();
            }
        }

        /// <summary>
        /// The order of the Add calls below is the order of the returned list whenever no template
        /// is moved into the licensed group.
        /// </summary>
        private static List<Template> GetUsableTemplate4Advance(bool isCheckLicense,bool OnlyEnableMultiTask=false)
        {
            List<Template> usableTemplates = new List<Template>();
            usableTemplates.Add(new TaobaoTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Alibaba.AlibabaTemplate());
            usableTemplates.Add(new Obremex.Download.Album.JD.JDTemplate());
            usableTemplates.Add(new Obremex.Download.Album.PaiPai.PaiPaiTemplate());
            usableTemplates.Add(new Obremex.Download.Album.SuNing.SuNingTemplate());
            usableTemplates.Add(new Obremex.Download.Album.WSY.WSYTemplate());
            usableTemplates.Add(new Obremex.Download.Album.ZOL.ZOLTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Yupoo.YupooTemplate());
            usableTemplates.Add(new Obremex.Download.Album.YiHaoDian.YiHaoDianTemplate());

            usableTemplates.Add(new Obremex.Download.Album.Alibaba.AliexpressTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Alibaba.AlibabaEnTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Amazon.AmazonTemplate());
            usableTemplates.Add(new Obremex.Download.Album.EBay.EBayTemplate());
            usableTemplates.Add(new Obremex.Download.Album.DHGate.DHGateTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Huaban.HuabanTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Others.TopitTemplate());
            usableTemplates.Add(new Obremex.Download.Album.FiveHundredPixel.FiveHundredPixelTemplate());
            usableTemplates.Add(new OneXTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Deviantart.DeviantartTemplate());
            usableTemplates.Add(new Obremex.Download.ArtStation.ArtStationTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Flickr.FlickrTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Pinterest.PinterestTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Pixiv.PixivTemplate());
            usableTemplates.Add(new RajceTemplate());
            usableTemplates.Add(new IssuuTemplate());
            usableTemplates.Add(new ImgSrcTemplate());
            usableTemplates.Add(new TuChongTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Netease.LofterTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Netease.ppTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Poco.SpaceAlbumTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Poco.ActTemplate());
            usableTemplates.Add(new Obremex.Download.Album.PCOnline.dpTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Others.DuiTangTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Others.DouBanTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Sina.WeiboTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Sina.BlogPhotoTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Moko.MokoTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Searcher.BaiduSearchTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Searcher.BingSearchTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Searcher.GoogleSearchTemplate());
            usableTemplates.Add(new Obremex.Download.Album.QQ.QQSpaceExTemplate());
            usableTemplates.Add(new Obremex.Download.Album.QQ.QQGroupTemplate());
            usableTemplates.Add(new Obremex.Download.Album.QQ.QQWeiboTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Baidu.TiebaTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Baidu.TiebaPictureTemplate());
            usableTemplates.Add(new Obremex.Download.Album.RenRen.SpaceAlbumTemplate());
            usableTemplates.Add(new Obremex.Download.Album.RenRen.PublicPageTemplate());
            usableTemplates.Add(new Obremex.Download.Album.WoYao.WoYaoTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Tianya.TianyaTemplate());
            usableTemplates.Add(new Obremex.Download.Album.Yupoo.YupooCommunityTemplate());
            usableTemplates.Add(new DZTemplate());

            // Two buckets let licensed templates come first while each bucket keeps its templates
            // in their original relative order.
            List<Template> licensedTemplates = new List<Template>();

            List<Template> otherTemplates = new List<Template>();

            // Example: for [A, B, C] where only B has a license and isCheckLicense is true,
            // licensed gets [B], other gets [A, C], and the result is [B, A, C].
            foreach (Template template in usableTemplates)
            {
                // With the filter on, templates that do not allow multitasking are dropped
                // entirely rather than placed in either bucket.
                if (OnlyEnableMultiTask && !template.EnabelMultiTask) continue;
                // HasLicense is evaluated first, so it is called for every template that passes
                // the filter, even when isCheckLicense is false and the template ends up in the
                // other bucket anyway.
                if (template.HasLicense() && isCheckLicense)
                {
                    licensedTemplates.Add(template);
                }
                else
                {
                    otherTemplates.Add(template);
                }
            }

            // The same list instance is cleared and refilled, so the returned object is the one
            // built above.
            usableTemplates.Clear();
            usableTemplates.AddRange(licensedTemplates);
            usableTemplates.AddRange(otherTemplates);
            return usableTemplates;
        }

        /// <summary>
        /// Loads user-defined XML templates first and then appends two generic templates, and
        /// finishes with the same filter and license ordering as the Advance builder.
        /// </summary>
        private static List<Template> GetUsableTemplate4Expert(bool isCheckLicense,bool OnlyEnableMultiTask=false)
        {
            List<Template> usableTemplates = new List<Template>();

            // The folder is resolved next to the running executable with a Windows path separator;
            // if it does not exist, the result holds only the two generic templates.
            string templateDirectoryPath = string.Format(@"{0}\ExpertTemplate", Application.StartupPath);
            if (Directory.Exists(templateDirectoryPath))
            {
                DirectoryInfo info = new DirectoryInfo(templateDirectoryPath);
                // GetFiles with a pattern and no search option looks only in this folder, not in
                // subfolders.
                FileInfo[] files = info.GetFiles("*.xml");
                foreach (FileInfo file in files)
                {
                    XmlTemplate temp = XmlTemplate.LoadFromXml(file.FullName);
                    // Files that fail to load or yield a template with a null or empty Name are
                    // silently skipped, so one bad file does not stop the others from loading.
                    if ((temp != null) && (temp.Name != null) && (temp.Name != ""))
                    {
                        temp.SettingShowName = "(专家版)";
                        usableTemplates.Add(temp);
                    }
                }
            }

            // These two are added after all XML templates, so they appear last unless license
            // ordering moves something.
            usableTemplates.Add(new EasyTemplate()
            {
                Name = "简易下载器",
                Number = "3"
            });
            usableTemplates.Add(new ExpertTemplate()
            {
                Name = "用户自定义下载器",
                Number = "15"
            });

            List<Template> licensedTemplates = new List<Template>();
            List<Template> otherTemplates = new List<Template>();

            foreach (Template template in usableTemplates)
            {
                if (OnlyEnableMultiTask && !template.EnabelMultiTask) continue;
                if (template.HasLicense() && isCheckLicense)
                {
                    licensedTemplates.Add(template);
                }
                else
                {
                    otherTemplates.Add(template);
                }
            }

            usableTemplates.Clear();
            usableTemplates.AddRange(licensedTemplates);
            usableTemplates.AddRange(otherTemplates);
            return usableTemplates;
        }
    }
}
