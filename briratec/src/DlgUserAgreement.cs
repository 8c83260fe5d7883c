/*
 * Shows a full-screen popup holding a fixed user agreement and privacy text, built from
 * Xamarin.Forms views and shown through Rg.Plugins.Popup navigation. A caller invokes BeginShow,
 * which on first use builds the layout through User_agreement and sets it as the page content,
 * then pushes the page onto the popup stack on the main thread. The layout is a green title bar
 * with a back icon above a scrollable text area, and tapping the icon runs Return, which pops the
 * top popup. The only state kept between calls is mbInit, so the view tree is built once and
 * reused each time the popup is shown again.
 */
using Rg.Plugins.Popup.Services;
using System;
using System.Reflection;
using Xamarin.Forms;
using Rg.Plugins.Popup.Pages;
namespace WelreTix
{
    /// <summary>
    /// Derives from PopupPage, so it is shown over the current page through PopupNavigation instead
    /// of the regular navigation stack.
    /// </summary>
    public class DlgUserAgreement : PopupPage
    {
        /// <summary>
        /// Stays false until BeginShow has built the content and then stays true for the life of
        /// the instance, so later calls skip the build and only push the page.
        /// </summary>
        private bool mbInit = false;
        public DlgUserAgreement()
        {

        }

        /// <summary>
        /// Prefix for embedded-resource names, joined to a file name by plain string concatenation,
        /// so it must keep its trailing dot.
        /// </summary>
        private string mPngPath = "briratec.U_images.";
        /// <summary>
        /// Can be called more than once: the layout is built only on the first call, but the push
        /// runs on every call.
        /// </summary>
        public void BeginShow()
        {
            if (mbInit == false)
            {
                // Lets a tap outside the popup content dismiss it, as well as the back icon.
                CloseWhenBackgroundIsClicked = true;
                Grid a = User_agreement();
                // Padding 0 removes the Frame's default inset, so the grid and its green title bar
                // reach the Frame's edges.
                Frame dd = new Frame{ HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Padding=0, Content=a};
                Content = dd;
                mbInit = true;
            }
            // The push is queued to the UI thread, so BeginShow may be called from any thread and
            // returns before the popup appears. Passing false turns off the opening animation.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    PopupNavigation.Instance.PushAsync(this, false);
                }
                catch (Exception ex)
                {
                }
                finally
                {

                }
            });
        }
        /// <summary>
        /// Builds and returns a new view tree on each call without touching page state; BeginShow
        /// is what assigns the result as Content.
        /// </summary>
        public Grid User_agreement()
        {
            var assembly = GetType().GetTypeInfo().Assembly;
            // The star widths sum to 22. Columns 0–1 together get 2/22 of the width for the back
            // icon, and columns 1–4 (1+9+9+1 = 20/22) hold the text, leaving 1/22 empty at each
            // side.
            var widths = new double[] { 1, 1, 9, 9, 1, 1 };
            Grid grid = new Grid { BackgroundColor = Color.FromHex("F5F5F5"), Margin = new Thickness(0, 0), RowSpacing = 0, ColumnSpacing = 0, VerticalOptions = LayoutOptions.Fill, HorizontalOptions = LayoutOptions.Fill };
            for (int i = 0; i < widths.Length; i++)
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(widths[i], GridUnitType.Star) });

            // Fifteen equal star rows: row 0, at 1/15 of the height, is the title bar, and rows
            // 1–14 hold the scrolling text.
            for (int j = 0; j < 15; j++)
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            // 定义 title栏颜色
            grid.Children.Add(new BoxView { BackgroundColor = Color.FromHex("2D9955") }, 0, widths.Length, 0, 1);
            // Built on each call and used only by the title label: title-size white text centered
            // within row 0.
            var titleStyle1 = new Style(typeof(Label))
            {
                Setters = {
                                new Setter { Property = Label.FontSizeProperty,Value=Device.GetNamedSize(NamedSize.Title,typeof(Label))},
                                new Setter { Property = Label.TextColorProperty,Value=Color.White},
                                new Setter {Property =View.VerticalOptionsProperty,Value=LayoutOptions.CenterAndExpand },
                                new Setter {Property =View.HorizontalOptionsProperty,Value=LayoutOptions.CenterAndExpand },
                            }
            };
            // Spans all six columns of row 0 and is drawn over the green BoxView added just before
            // it.
            grid.Children.Add(new Label() { Text = "用户协议及隐私条款", Style=titleStyle1 }, 0, widths.Length, 0, 1);

            // The resource name is the prefix plus the file name, "briratec.U_images.icon.goback.png".
            // It must match the embedded resource's name exactly.
            var Groupback_img = new Image() { Source = ImageSource.FromResource(mPngPath + "icon.goback.png", assembly), Aspect = Aspect.AspectFit };
            // Covers columns 0 and 1 of row 0. It is added after the title label, so it is layered
            // above the left part of that label.
            grid.Children.Add(Groupback_img, 0, 2, 0, 1);
            var Groupback_Tap = new TapGestureRecognizer();
            Groupback_Tap.Tapped += (s, e) =>
            {
                Return();
            };
            // The tap handler closes the popup through Return.
            Groupback_img.GestureRecognizers.Add(Groupback_Tap);
            // Inner grid holding only the agreement label. The StackLayout and ScrollView below
            // wrap it so text taller than rows 1–14 can scroll.
            Grid aggrupvideotit = new Grid { Margin = new Thickness(0, 0), RowSpacing = 0, ColumnSpacing = 0 };
            // The whole agreement is one literal built by concatenation. A single \n starts a new
            // line and a doubled \n leaves a blank line between sections, so changing the wording
            // means editing this literal directly.
            aggrupvideotit.Children.Add(new Label() { TextColor = Color.Black, FontFamily = "Normal", FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)), Text = "GCYS用户协议及隐私条款\n版本更新日期：2022 年 4 月01日\n法律声明" +
                "\n访问、浏览或使用示例科技有限公司 （包括GCYS智能球僮APP、示例科技公众平台,示例科技有赞商城等），以下统称“" +
                "示例科技GCYS”或“本公司”或“我们”，表明您已阅读、理解并同意接受以下条款的约束，并遵守所有适用的法律和法规。" +
                "您一旦使用示例科技GCYS，则须秉着诚信的原则遵守以下条款。\n\n一般原则\n以下规则适用于所有示例科技GCYS用户或浏览者，" +
                "因业务政策调整，可能随时被修改。您应经常访问本页面以了解当前的条款，因为这些条款与您密切相关。这些条款的" +
                "某些条文也可能被示例科技GCYS中某些页面上或某些具体服务明确指定的法律通告或条款所取代，您应该了解这些内容，" +
                "一旦接受本条款，即意味着您已经同时详细阅读并接受了这些被引用或取代的条款。您理解并同意，修订后的本条款" +
                "具有溯及力，如果您在本条款修订版本公布后继续使用示例科技GCYS产品或服务的，即视为您同意修订后的本条款。" +
                "\n\n权利说明\n示例科技GCYS对其发行的或与合作公司共同发行的包括但不限于提供的软件及相关产品或服务的全部内容，" +
                "享有知识产权，受法律保护。如果相关内容未含权利声明，并不代表示例科技GCYS对其不享有权利和不主张权利，" +
                "您应根据法律、法规及诚信原则尊重权利人的合法权益并合法使用该内容。未经示例科技GCYS书面许可，任何单位" +
                "及个人不得以任何方式或理由对上述软件、产品、服务、信息、文字的任何部分进行使用、复制、修改、抄录、" +
                "传播或与其它产品捆绑使用、销售,或以超级链路连接或传送、存储于信息检索系统或者其他任何商业目的的使" +
                "用，但对于非商业目的的、个人使用的下载或打印（未作修改，且须保留该内容中的版权说明或其他所有权的说" +
                "明）除外。\n示例科技GCYS有权发布示例科技GCYS产品或服务后续版本以及要求您获得并使用示例科技GCYS产品" +
                "或服务最新版本，但示例科技GCYS不对升级或更新示例科技GCYS产品或服务做任何承诺。除非本条款另有明确规定，" +
                "示例科技GCYS产品或服务的任何升级或更新版本，均受到本条款的规范。\n新版本示例科技GCYS产品或服务发布后，" +
                "旧版产品可能无法使用。示例科技GCYS不保证旧版本示例科技GCYS产品或服务持续可用及相应的客户服务，请您随时核" +
                "对并下载最新版本。\n示例科技GCYS产品或服务提供的内容是指示例科技GCYS通过示例科技GCYS产品或服务提供的任何内容，" +
                "不论该内容是否由示例科技GCYS创造或被其他第三方许可使用，包括但不限于球场数据、定位数据、或其他任何内" +
                "容（以下简称为“相关内容”）。\n根据本条款的条款和条件，示例科技GCYS在此授予您一项个人的、不可转让的、" +
                "不可转授权的、可撤销的、非独家的、非排他性的普通使用许可，以使得您能够以本条款许可的方式联合特定设备" +
                "使用示例科技GCYS产品或服务及其功能和服务。您不得（且您不得允许其他人）为任何商业目的使用示例科技GCYS产" +
                "品或服务，从而直接或间接获得任何形式的收益。如果您有商业运营需要，则您需同示例科技GCYS另行签署书面协议或" +
                "事先获得示例科技GCYS书面许可。\n您使用产品或服务，可通过预装或示例科技GCYS授权的第三方下载等方式获取示例科技" +
                "GCYS产品或访问示例科技GCYS官方网站。若您非从示例科技GCYS或示例科技GCYS授权的第三方获取示例科技GCYS产品或服务，" +
                "示例科技GCYS无法保证该产品正常使用，您遭受的任何损失与示例科技GCYS无关。\n本条款未明示授权的其他一切权利仍归示例" +
                "科技GCYS所有，并且不能将本条款理解为以默示或其他方式授予您任何其他权利。您使用其他权利时需要同示例科技GCYS另行" +
                "签署书面协议或事先获得示例科技GCYS的书面许可。\n上述软件中使用和显示的商标和标识（以下统称“商标”）是示例科技GCYS及" +
                "其关联公司在高尔夫行业及其它相关领域内注册和未注册的有关商标，受法律保护。该等软件中所载的任何内容，未经示例科技GCYS" +
                "书面许可，任何人不得以任何方式使用示例科技GCYS及近似名称和相关商标、标识。\n\n用户信息\n为示例科技GCYS提供相应服务之" +
                "必须，您以自愿填写的方式提供注册所需的姓名、电话以及其他类似的个人信息，则表示您已经了解并接受您个人信息的用途，同意示例" +
                "科技GCYS为实现该特定目的使用您的个人信息。除此个人信息之外，其他任何您发送或提供给示例科技GCYS的材料、信息或文本(以下统称信息)均" +
                "将被视为非保密和非专有的。\n示例科技GCYS对这些信息不承担任何义务。同时如果您提交时没有特别声明的，可视为同意示例科技GCYS及其" +
                "授权人可以因商业或非商业的目的复制、透露、分发、合并和以其他方式利用这些信息和所有数据、图像、声音、文本及其他内容。您可阅" +
                "读下面的示例科技GCYS隐私政策以了解更加详细的内容。同时，为能更好的给您提供网络服务，以最便利、最全面的实现您的多方位需求，示" +
                "例科技GCYS与其合作网络服务平台提供互补性服务，为实现该服务功能的正常运行，示例科技GCYS与合作平台在用户同意的情况下将共享必要的用" +
                "户信息。示例科技GCYS对于共享用户实行相同的信息安全和用户隐私政策，并监督合作网络服务平台遵守不低于示例科技GCYS信息安全和用户隐" +
                "私政策标准的安全和隐私政策。" +
                "\n\n责任限制声明\n不论在何种情况下，示例科技GCYS对由于信息网络设备维护、信息网络连接故障、智能终端、通讯或其他系统的故障、" +
                "电力故障、罢工、劳动争议、暴乱、起义、骚乱、火灾、洪水、风暴、爆炸、战争、政府行为、司法行政机关的命令、" +
                "其他不可抗力或第三方的不作为而造成的不能服务或延迟服务不承担责任。\n无论在任何情况下（包括但不限于疏忽原因）" +
                "，由于使用示例科技GCYS上的信息或由示例科技GCYS平台链接的信息，或其他与示例科技GCYS平台链接的网站信息，对您或他人" +
                "所造成任何的损失或损害（包括直接、间接、特别或后果性的损失或损害，例如收入或利润之损失，智能终端系统之损" +
                "坏或数据丢失等后果），均由使用者自行承担责任（包括但不限于疏忽责任）。\n示例科技GCYS所载的信息，包括但不" +
                "限于文本、图片、数据、网页或链接，虽然力图准确和详尽，但示例科技GCYS并不就其所包含的信息和内容的准确、" +
                "完整、充分和可靠性做任何承诺。示例科技GCYS表明不对这些信息和内容的错误或遗漏承担责任，也不对这些信息和" +
                "内容作出任何明示或默示的、包括但不限于没有侵犯第三方权利、质量和没有智能终端病毒的保证。" +
                "\n您使用在线数据分析，数据下载等需要联网的服务时会消耗网络流量，因此产生的流量费由您的电信服务提供商收取，" +
                "具体收费标准请向其咨询。" +
                "\n\n适用法律和管辖权\n通过访问示例科技GCYS智能球僮使用示例科技GCYS提供的或其合作服务提供商提供的服务,即表示" +
                "您同意该访问或服务受中华人民共和国法律的约束，且您同意受中华人民共和国法院的管辖。访问或接受服务过程中发生" +
                "的争议应当协商解决，协商不成的，由实际服务提供者或实际网络信息服务提供者住所地有管辖权的法院诉讼解决。\n\n隐私政策" +
                "\n示例科技有限公司深知隐私对您的重要性，并会尽全力保护您的隐私。请在向我们提交个人或隐私数据之前，阅读、了解" +
                "并同意本《隐私政策》（下文简称“本政策”）。\n我们制定本政策的目的在于帮助您了解以下内容：" +
                "\n1.我们会如何使用您的个人数据\n2.我们会如何披露您的个人数据\n3.如何访问或修改您的个人数据" +
                "\n4.我们会如何保护您的个人数据\n5.您的个人数据如何在全球范围转移" +
                "\n6.本政策如何更新\n7.如何联系我们\n请注意，本政策仅适用于示例科技GCYS的互联网软件产品，包括计算机应用程序、" +
                "工具、软件、网站以及服务。本政策阐述了示例科技GCYS如何处理您的个人和隐私数据，并申明了示例科技GCYS对保护隐" +
                "私的承诺。建议您阅读本政策和任何补充政策，充分了解我们的隐私政策。\n1. 我们会如何使用您的个人数据\n" +
                "个人数据是指在单独使用或结合其他信息使用时能够确定个人身份的信息。此类数据会在您使用软件产品或服务时被" +
                "收集，包括姓名、地址、个人身份证明文件、电话号码、帐号、照片以及访问产品或服务的位置和日期。我们仅会出" +
                "于本政策所述目的收集和使用您的个人数据。下文举例说明了我们可能收集的个人数据以及我们如何使用此类数据：" +
                "\n1.1 我们收集的个人数据\n我们会收集某些个人数据，包括姓名、电话号码、微信帐号、电子邮件地址和位置。下文举" +
                "例说明了我们会收集的个人数据类型。\n(a) 您直接提交的数据：我们的很多服务会让您创建帐户或个人资料。您可能" +
                "需要提供帐户信息，例如电子邮件地址、收货地址、电话号码、产品信息、购买时间和付款方式。如果您使用我们服务与朋友" +
                "共享内容，我们可能需要您提供朋友的联系信息，包括姓名、个人资料照片、电话号码和电子邮件地址。我们的某些服务可让" +
                "您与他人通信并共享信息。所有此类通信都是安全的。如果您在使用我们设备或应用程序时遇到任何错误，可选择向我们发" +
                "送错误详情。\n(b) 服务使用数据：我们会从您的设备收集系统和应用程序数据，包括设备名称、系统和应用程序版本、" +
                "地区和语言设置、设备版本、设备识别码（IMEI、ESN、MEID 和 SN）、地理位置（例如设备定位所在区域 ID）、服务提" +
                "供商网络 ID (PLMN)、使用习惯和 IP 地址。我们还会记录服务访问时间、搜索查询词条以及设备上的 Cookie 所保存的" +
                "数据。\n(c) 第三方数据：在法律允许的情况下，我们还会从公用和商用来源获取有关您的数据。我们还会从第三方社交" +
                "网络服务获取有关您的数据，例如您何时使用微信帐户登录我们的网站。" +
                "\n1.2 我们会如何使用您的个人数据\n我们会将您的个人数据用于以下目的：\n(a) 履行订单；交付、激活或验证产品或" +
                "服务；应您的要求进行变更；以及提供技术支持。\n(b) 在您明确同意的情况下，与您联系；向您发送有关您可能感兴" +
                "趣的产品和服务的信息；邀请您参与我们促销活动和市场调查；或向您发送营销信息。如果您不想接收此类信息，则可" +
                "以随时退订。\n(c) 向您发送操作系统或应用程序更新和安装的通知。\n(d) 为您提供个性化用户体验和个性化内容，" +
                "并激活售后服务。\n(e) 开展内部审计、数据分析和研究，改善我们的产品和服务。\n(f) 分析业务运营效率并衡量市" +
                "场份额。\n(g) 改善客户通信并确保为客户提供安全优质的服务。\n(h) 在您选择向我们发送错误详情的情况下排查错误。" +
                "\n(i) 同步、共享和存储您上传或下载的数据以及执行上传和下载所需的数据。\n(j) 改善我们的防损和反欺诈计划。" +
                "\n1.3 基于位置的服务\n在访问某些基于位置的服务时（例如执行搜索、使用定位功能及基于定位信息的服务），我们" +
                "会收集、使用并处理您设备的准确位置或模糊位置。我们需要这些位置信息才能提供上述服务。我们会收集您设备的识" +
                "别码（IMEI、ESN、MEID 和 SN）、设备类型、型号和实时位置数据（通过 GPS、Wi-Fi 和服务提供商的网络 ID 获取）。" +
                "我们收集位置数据的目的在于提供和改善基于位置的产品和服务。\n我们会询问您要为哪些应用程序启用基于位置的服务。" +
                "您可选择关闭设备上基于位置的服务，拒绝共享您的位置数据。如需详细了解如何禁用基于位置的服务，请联系您的网络运" +
                "营商。\n1.4 收集和使用非识别性数据\n非识别性数据是指无法用于确定个人身份的数据。例如，我们会收集汇总的统计数据，" +
                "例如网站访问量。我们收集此数据的目的在于了解用户如何使用自己的网站、产品和服务。借此，我们可以改善自己的服务，" +
                "更好地满足客户需求。我们可能会自行决定出于其他目的收集、使用、处理、转移或披露非识别性数据。\n我们会尽力隔离您" +
                "的个人数据和非识别性数据，并单独使用这两种数据。如果个人数据掺杂了非识别性数据，依旧会被视作个人数据处理。\n2. 我" +
                "们会如何披露您的个人数据\n我们不会将您的个人数据出售给第三方。但是，我们会在以下情况下披露您的个人数据：\n2.1" +
                " 在获取明确同意的情况下披露：获得您的明确同意后，我们会与其他方共享您的个人数据。\n2.2 披露给我们的附属公司：" +
                "您的个人数据可能会与我们的附属公司共享。作为一项政策，我们只会披露必要的数据。\n2.3 披露给授权合作伙伴（下文简称" +
                "“我们的合作伙伴”）：我们的某些服务由我们的合作伙伴提供。我们可能会与合作伙伴共享您的某些个人数据，以提供更好的" +
                "客户服务和用户体验。例如，在您上网购买我们产品时，我们必须与物流服务提供商共享您的个人数据才能安排送货，或者安排合" +
                "作伙伴提供服务。我们仅会出于特定、明确而合法的目的处理您的个人数据，并且只会披露提供服务所必要的数据。我们的子公司" +
                "或合作伙伴无权将共享的个人数据用于任何其他用途。\n2.4 基于法律或合理依据的披露：在法律、法律程序、诉讼或公共和政府" +
                "主管部门有要求的情况下，我们可能会披露您的个人数据。在某些管辖区，如果我们牵涉到重组、合并或破产和清理诉讼，那么您" +
                "的个人数据还会披露给交易方。我们还会在存在合理需求的情况下披露您的数据，例如出于执行条款与条件以及保护客户的目的。\n" +
                "3 如何访问或修改您的个人数据\n根据我们的条款与条件，您可以随时管理自己的个人数据，例如您的帐户信息。您应确保提交的所" +
                "有个人数据都准确无误。我们会尽力维护个人数据的准确和完整，并及时更新这些数据。\n您有权访问自己的个人数据，某些法律例" +
                "外情况除外。如果某些管辖区的隐私和信息法有所不同，我们则会遵守这些法律。如果您想行使数据访问权，请发送电子邮件至" +
                "support@vendor.example通知我们。为保障安全，您可能需要提供书面请求。\n您还有权删除或修改我们保管的关于您的任何个人信息。" +
                "我们会应您的要求删除或修改此类信息。要提出此类请求，请发送电子邮件至 support@vendor.example 与我们联系。如果我们有合理依据认" +
                "为这些请求存在欺骗性、无法实行或者如果当地法律未规定访问权，我们则会拒绝处理请求。\n4 我们会如何保护您的个人数据\n我们重" +
                "视个人数据的安全。我们采取业内标准做法来保护您的个人数据，防止数据遭到未经授权访问、披露、使用、修改、损坏或丢失。" +
                "本公司将采用严格的安全制度以及行业通行的安全技术和程序来确保您的个人信息不丢失、泄露、毁损或被滥用和变造；\n我们将使用" +
                "行业通行的安全技术和程序，来保护您的个人信息不被未经授权的访问、使用；\n我们的员工及服务外包人员将受到保密协议的约束，" +
                "同时还将受到数据信息的权限控制和操作监控。\n* 请您注意，任何安全系统都存在可能的及未知的风险。*\n您的交易相对方、您" +
                "访问的第三方网站经营者、您使用的第三方服务提供者和通过我们获取您的个人信息的第三方可能有自己的隐私权保护政策以及获取您" +
                "个人信息的方法和措施，这些第三方的隐私权保护政策、获取个人信息的方法和措施将不会受到我们的控制。*虽然我们将与可能接触到您" +
                "的个人信息的我们的合作方及供应商等第三方签署保密协议并尽合理的努力督促其履行保密义务，但我们无法保证第三方一定会按照我们的" +
                "要求采取保密措施，我们亦不对第三方的行为及后果承担任何责任。*\n5 您的个人数据如何在全球范围转移\n我们通过遍布全球的资源和服" +
                "务器提供产品和服务。这意味着，您的个人数据可能会被转移到您使用产品或服务所在国家/地区境外的其他管辖区，或者受到来自这些管辖" +
                "区的访问。此类管辖区可能设有不同的数据保护法，甚至未设立相关法律。在此类情况下，我们会确保您的数据得到所有适用法律和法规要求" +
                "的足够同等保护。例如，我们会请求您对跨境转移个人数据的同意，或者在跨境数据转移之前实施数据匿名等安全举措。\n6 本政策如何更新" +
                "\n我们保留不时更新或修改本政策的权利。我们会通过不同渠道向您发送变更通知。对于隐私政策变更，我们会将最新版隐私政策发布在《" +
                "隐私政策》中。\n7 如何联系我们\n如果您有任何疑问、意见或建议，请发送电子邮件至 support@vendor.example 与我们联系。\n重要提" +
                "示：鉴于当地法律和语言差异，当地语言版本的《隐私政策》可能与本版本有所不同。如果出现任何差异，请以本版本为准。\n版权所有 " +
                "@ 示例科技有限公司 2022。保留一切权利\n" });
            // The ScrollView fills its grid cell and scrolls the StackLayout whenever the label is
            // taller than the visible area.
            var scroll_back = new ScrollView { VerticalOptions = LayoutOptions.FillAndExpand, Content = new StackLayout { Children = { aggrupvideotit } } };
            // The right edge widths.Length - 1 = 5 is exclusive, so the text sits in columns 1–4.
            // The bottom edge 15 covers rows 1–14, everything below the title bar.
            grid.Children.Add(scroll_back, 1, widths.Length - 1, 1, 15);
            // The returned grid has no parent yet; BeginShow wraps it in a Frame.
            return grid;
        }

        /// <summary>
        /// Pops the most recently pushed popup without animation, which is this page when it is on
        /// top of the popup stack.
        /// </summary>
        private void Return()
        {
            // Queued to the UI thread like the push in BeginShow, and the returned task is not
            // awaited.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    // false matches the push, so the popup closes without animation.
                    PopupNavigation.Instance.PopAsync(false);
                }
                catch (Exception ex)
                {
                }
                finally
                {

                }
            });
        }
    }
}
