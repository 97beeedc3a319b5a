/*
 * Drives the add-in's ribbon inside the Run helper and checks five things: the setup done on load,
 * the buttons that hand a file or link to the shell, the contact form, the weight carry rules and
 * the MD5 hash. Each test finds ribbon controls by their Chinese labels, clicks them and reads
 * static fields and methods on nebula directly. The load test rewrites the strategy workbook and
 * the destination list for a while, and both are shared with other tests, so it puts them back
 * before asserting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;
using Xunit;
using static nebula.Tests.AddIn;

namespace nebula.Tests
{
    public class RibbonTests
    {
        [Fact]
        public void Load_creates_folders_copies_config_and_reads_strategy()
        {
            Run(() =>
            {
                // The working folder is expected under the application base directory, and the
                // next check confirms it was not created under the current directory instead.
                string root = AppDomain.CurrentDomain.BaseDirectory + "算费星/";
                Assert.False(Directory.Exists(Directory.GetCurrentDirectory() + "/算费星"));
                Assert.True(Directory.Exists(root + "报价组/默认组"));
                Assert.True(File.Exists(root + "模板文件/MatchingStrategy.xlsx"));
                Assert.True(File.Exists(root + "模板文件/QuoteTemplate.xlsx"));
                Assert.True(File.Exists(root + "注意事项.txt"));
                // Each header list holds the titles read from the strategy workbook, in their
                // column order.
                Assert.Equal(new[] { "目的地", "收件省份", "省份" }, nebula.dstList);
                Assert.Equal(new[] { "重量", "计费重量", "实际重量" }, nebula.wgtList);
                Assert.Equal(new[] { "运费", "费用" }, nebula.mnyList);
                Assert.Equal(new[] { "抵达国", "国家" }, nebula.cdiList);
                Assert.Equal(new[] { "特快", "快递类型" }, nebula.expList);
                RibbonGallery gallery = (RibbonGallery)Button("帮助教程");
                Assert.Equal(new[] { "安装与激活", "报价维护与试算", "单个客户算费", "多个客户批量算费" }, gallery.Items.Select(i => i.Label));

                // 匹配设置中间有空行时，空行后面的标题也读取
                string strategy = nebula.strategyTemplateFilePath.Replace('\\', '/');
                // The file bytes and the loaded list are saved first because the strategy workbook
                // and dstList are shared with the other tests.
                byte[] original = File.ReadAllBytes(strategy);
                List<string> loaded = new List<string>(nebula.dstList);
                // The null row leaves a blank line between the two titles, and the read must carry
                // on past it to give 目的地 then 收件地.
                Workbook(strategy, Sheet("匹配", new string[0], new string[0], new[] { "目的地" }, null, new[] { "收件地" }));
                nebula.dstList.Clear();
                nebula.initStrategyData();
                List<string> read = new List<string>(nebula.dstList);
                nebula.dstList.Clear();
                nebula.dstList.AddRange(loaded);
                // Restoring before the assertion means a failing assertion cannot leave the
                // rewritten workbook or list behind.
                File.WriteAllBytes(strategy, original);
                Assert.Equal(new[] { "目的地", "收件地" }, read);
            });
        }

        [Fact]
        public void Shell_buttons_hand_their_target_to_the_shell()
        {
            // 本机没有桌面外壳：Process.Start 抛出 Win32Exception 说明按钮已走到打开文件或链接这一步
            Run(() =>
            {
                RibbonGallery gallery = (RibbonGallery)Button("帮助教程");
                // An item is selected so that the gallery click has a tutorial to open.
                gallery.SelectedItem = gallery.Items[1];
                foreach (RibbonControl control in new[] { Button("自动匹配设置"), Button("报价原文件"), gallery })
                {
                    Assert.IsType<Win32Exception>(Record.Exception(() => control.PerformClick()));
                }
            });
        }

        [Fact]
        public void ContactUs_opens_the_contact_form()
        {
            Run(() =>
            {
                Button("联系我们").PerformClick();
                Assert.Contains("https://activation.example", Find<System.Windows.Forms.Label>(Open<ContactUsForm>(), "ContactLabel").Text);
            });
        }

        [Fact]
        public void Carry_rules_round_up_to_their_step()
        {
            Run(() =>
            {
                // With 0.1 carry, 2.31 rises to 2.4 and 2.95 rises to 3, while exact tenths such
                // as 2.3, and zero, stay as they are.
                Assert.Equal(0, nebula.oPointOneCarry(0));
                Assert.Equal(2.3, nebula.oPointOneCarry(2.3));
                Assert.Equal(2.4, nebula.oPointOneCarry(2.31));
                Assert.Equal(3, nebula.oPointOneCarry(2.95));
                // With 0.5 carry, 2.3 rises to 2.5 and 2.7 rises to 3, while whole and half values
                // are unchanged.
                Assert.Equal(0, nebula.oPointFiveCarry(0));
                Assert.Equal(2, nebula.oPointFiveCarry(2));
                Assert.Equal(2.5, nebula.oPointFiveCarry(2.5));
                Assert.Equal(2.5, nebula.oPointFiveCarry(2.3));
                Assert.Equal(3, nebula.oPointFiveCarry(2.7));
                // With step 1 and price 4, a weight of 0.5 rounds up to one step and costs 4, 2 is
                // two steps and costs 8, 2.5 rounds up to three steps and costs 12, and zero
                // weight costs nothing.
                Assert.Equal(0m, nebula.stepCarry(0, 1, 4m));
                Assert.Equal(4m, nebula.stepCarry(0.5, 1, 4m));
                Assert.Equal(8m, nebula.stepCarry(2, 1, 4m));
                Assert.Equal(12m, nebula.stepCarry(2.5, 1, 4m));
            });
        }

        [Fact]
        public void MD5Encrypt32_gives_lowercase_hex()
        {
            // The expected value is the standard MD5 digest of "abc", written as 32 lowercase hex
            // digits.
            Run(() => Assert.Equal("900150983cd24fb0d6963f7d28e17f72", nebula.MD5Encrypt32("abc")));
        }
    }
}
