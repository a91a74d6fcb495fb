/*
 * Converts Chinese text to pinyin by GB2312 code. The static constructor splits Table into
 * syllables paired with the code of each syllable's first character, then sorts the pairs by code.
 * Spell then picks the syllable with the highest start code not above a character's code.
 * Characters outside the level-one range come back unchanged. ConvertToPinYinAll joins whole
 * syllables, and ConvertToPinYinShort joins their first letters.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace PublicMethods
{
    /// <summary>
    /// 汉字转拼音（GB2312一级汉字按拼音排序，查各音节的起始字即得全拼）
    /// 字母、数字及其他字符原样保留
    /// </summary>
    public static class PinYin
    {
        // 每个音节后跟它在GB2312一级汉字中的第一个字
        private const string Table =
            "a啊ai埃an鞍ang肮ao凹"
            + "ba芭bai白ban斑bang邦bao苞bei杯ben奔beng崩bi逼bian鞭biao标bie鳖bin彬bing兵bo玻bu哺"
            + "ca擦cai猜can餐cang苍cao操ce厕ceng层ci疵cong聪cou凑cu粗cuan蹿cui摧cun村cuo磋"
            + "cha插chai拆chan搀chang昌chao超che车chen郴cheng撑chi吃chong充chou抽chu初chuai揣chuan川chuang疮chui吹chun春chuo戳"
            + "da搭dai呆dan耽dang当dao刀de德deng蹬di堤dian颠diao碉die跌ding丁diu丢dong东dou兜du督duan端dui堆dun墩duo掇"
            + "e蛾en恩er而"
            + "fa发fan藩fang坊fei菲fen芬feng丰fo佛fou否fu夫"
            + "ga噶gai该gan干gang冈gao篙ge哥gei给gen根geng耕gong工gou钩gu辜gua刮guai乖guan棺guang光gui瑰gun辊guo锅"
            + "ha哈hai骸han酣hang夯hao壕he呵hei嘿hen痕heng哼hong轰hou喉hu呼hua花huai槐huan欢huang荒hui灰hun荤huo豁"
            + "ji击jia嘉jian歼jiang僵jiao蕉jie揭jin巾jing荆jiong炯jiu揪ju鞠juan捐jue撅jun均"
            + "ka喀kai开kan刊kang康kao考ke坷ken肯keng坑kong空kou抠ku枯kua夸kuai块kuan宽kuang匡kui亏kun坤kuo括"
            + "la垃lai莱lan蓝lang琅lao捞le勒lei雷leng棱li厘lia俩lian联liang粮liao撩lie列lin琳ling玲liu溜long龙lou楼lu芦lv驴luan峦lve掠lun抡luo萝"
            + "ma妈mai埋man瞒mang芒mao猫me么mei玫men门meng萌mi眯mian棉miao苗mie蔑min民ming明miu谬mo摸mou谋mu拇"
            + "na拿nai氖nan南nang囊nao挠ne呢nei馁nen嫩neng能ni妮nian蔫niang娘niao鸟nie捏nin您ning柠niu牛nong脓nu奴nv女nuan暖nve虐nuo挪"
            + "o哦ou欧"
            + "pa啪pai拍pan攀pang乓pao抛pei呸pen喷peng砰pi坯pian篇piao飘pie撇pin拼ping乒po坡pou剖pu扑"
            + "qi期qia掐qian牵qiang枪qiao橇qie切qin钦qing青qiong琼qiu秋qu趋quan圈que缺qun裙"
            + "ran然rang瓤rao饶re惹ren壬reng扔ri日rong戎rou揉ru茹ruan软rui蕊run闰ruo若"
            + "sa撒sai腮san三sang桑sao搔se瑟sen森seng僧si斯song松sou搜su苏suan酸sui虽sun孙suo蓑"
            + "sha莎shai筛shan珊shang墒shao梢she奢shen砷sheng声shi师shou收shu蔬shua刷shuai摔shuan栓shuang霜shui谁shun吮shuo说"
            + "ta塌tai胎tan坍tang汤tao掏te特teng藤ti梯tian天tiao挑tie贴ting厅tong通tou偷tu凸tuan湍tui推tun吞tuo拖"
            + "wa挖wai歪wan豌wang汪wei威wen瘟weng嗡wo挝wu巫"
            + "xi昔xia瞎xian掀xiang相xiao萧xie楔xin薪xing星xiong兄xiu休xu墟xuan轩xue靴xun勋"
            + "ya压yan焉yang殃yao邀ye椰yi一yin茵ying英yo哟yong拥you幽yu迂yuan鸳yue曰yun耘"
            + "za匝zai栽zan咱zang赃zao遭ze责zei贼zen怎zeng增zi兹zong鬃zou邹zu租zuan钻zui嘴zun尊zuo昨"
            + "zha扎zhai摘zhan瞻zhang樟zhao招zhe遮zhen珍zheng蒸zhi芝zhong中zhou舟zhu珠zhua抓zhuai拽zhuan专zhuang桩zhui椎zhun谆zhuo捉";

        private static readonly Encoding GB2312 = Encoding.GetEncoding("GB2312");
        private static readonly int[] Codes;
        private static readonly string[] Names;

        static PinYin()
        {
            List<int> codes = new List<int>();
            List<string> names = new List<string>();
            int start = 0;
            // Each character above 'z' closes an entry: the letters since the previous one become
            // its syllable, so "ai埃" yields the name "ai" paired with the code of 埃.
            for (int i = 0; i < Table.Length; i++)
            {
                if (Table[i] > 'z')
                {
                    codes.Add(Code(Table[i]));
                    names.Add(Table.Substring(start, i - start));
                    start = i + 1;
                }
            }
            Codes = codes.ToArray();
            Names = names.ToArray();
            // Sorting Codes while carrying Names as the items array keeps each pair together and
            // gives BinarySearch the ascending order it needs.
            Array.Sort(Codes, Names);
        }

        private static int Code(char c)
        {
            byte[] b = GB2312.GetBytes(c.ToString());
            // A two-byte GB2312 character becomes high*256+low, so bytes 0xB0,0xA1 give 0xB0A1;
            // single-byte and unencodable characters give 0, which Spell returns unchanged.
            return b.Length == 2 ? b[0] * 256 + b[1] : 0;
        }

        /// <summary>
        /// 一个字的拼音；不是一级汉字的字符原样返回
        /// </summary>
        private static string Spell(char c)
        {
            int code = Code(c);
            // Codes outside the level-one block, including the 0 from Code, skip the lookup
            // entirely.
            if (code < 0xB0A1 || code > 0xD7F9)
                return c.ToString();
            // An exact match is a syllable's first character; otherwise ~i is the insertion point
            // and ~i - 1 is the syllable starting just below, so a code between the starts of "ba"
            // and "bai" maps to "ba".
            int i = Array.BinarySearch(Codes, code);
            return Names[i < 0 ? ~i - 1 : i];
        }

        /// <summary>
        /// 全拼，如“张三”得“zhangsan”
        /// </summary>
        public static string ConvertToPinYinAll(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
                sb.Append(Spell(c));
            return sb.ToString();
        }

        /// <summary>
        /// 首字母，如“张三”得“zs”
        /// </summary>
        public static string ConvertToPinYinShort(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
                sb.Append(Spell(c)[0]);
            return sb.ToString();
        }
    }
}
