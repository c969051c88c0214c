using System.Windows.Forms;

using Sdk_Inner_Rep;

namespace WindowsFormsApplication1
{
    public partial class frmExemploSdkInnerRep : Form
    {        
        /// <summary>
        /// Builds a setup file of device settings at the path typed in txtCaminhoRB1, without
        /// sending anything to the device. It is meant to run off the UI thread, so every label
        /// change goes through Invoke.
        /// </summary>
        private void GerarRB1ConfiguracoesRep(ParametrosComunicacao pComunicacao)
        {
            int ret = 0;
            int ret1 = 0;

            // Invoke runs AtualizarLabels on the thread that owns the form and waits for it to
            // finish, so the label shows "Aguarde.." before the slower SDK calls below start.
            AtualizaLabels atualizaLabels1 = new AtualizaLabels(AtualizarLabels);
            this.Invoke(atualizaLabels1, new object[] { lblResultadoGerarRB1ConfigREP, "Aguarde.." });

            // A new SDK object per call means no settings carry over between runs. Every Definir
            // call below only applies to this file.
            InnerRepPlusSDK sdk = new InnerRepPlusSDK();

            // The first argument is empty here, while the sending methods pass the responsible
            // person's CPF. The return values of these setup calls are overwritten and never
            // checked, so only GerarArquivoRB1 decides the label text.
            ret = sdk.DefinirParametrosComunicacao("", pComunicacao._IP, "**AUTENTICACAO**");
            ret = sdk.DefinirLocal("BRIMENO");
            ret = sdk.DefinirSenhas("111111", "111111", "111111");
            // The second argument is 5 here and 0 in ConfiguracoesGerais. Keep the two in step
            // only if both paths should produce the same card setup.
            ret = sdk.DefinirFormatoCartao("01 02 03 04 05 06 07 08 09 10 11 12 13 14 15 16", 5, "01 02 03 04 05 06 07 08 09 10 11 12 13 14 15 16");            

            // The combo index picks one of three biometric reader families: 0 uses the Nitgen
            // call, 1 uses LC and any other index uses LM. The same index must choose the template
            // set in GerarRB1Templates, or the file will hold settings for one reader and
            // templates for another.
            if (cboBiometriaRB1.SelectedIndex == 0)
            {
                ret = sdk.DefinirAjusteBiometricoNitgen(1, 1, 8, 5, 5, 0);
            }
            else if (cboBiometriaRB1.SelectedIndex == 1)
            {
                ret = sdk.DefinirAjusteBiometricoLC(3, 5, true);
            }
            else
            {
                ret = sdk.DefinirAjusteBiometricoLM(9, 9, 7, true, 3, 0, 2);
            }
            
            // The connection port and wait time come from pComunicacao, so they match the advanced
            // settings passed a few lines below.
            ret = sdk.DefinirRepIniciaConexao(pComunicacao._PortaComputador, pComunicacao._TempoEspera);
            ret = sdk.DefinirHorarioVerao(5, 12, 2015, 17, 3, 27, 3, 2016, 18, 5);    

            //Configuração com DNS
            ret = sdk.DefinirConfiguracoesAvancadasComDNS(pComunicacao._RepIniciaComunicacao,
                pComunicacao._IPcomputador,
                pComunicacao._PortaComputador,
                pComunicacao._Mascara,
                pComunicacao._Gateway,
                pComunicacao._Intervaloconexao,
                pComunicacao._TempoEspera,
                pComunicacao._HabilitaDNS,
                pComunicacao._HostDNS,
                pComunicacao._DNS,
                pComunicacao._NomeRep);

           
            // The last argument (21) selects what kind of file is written. GerarRB1Templates
            // passes other values (10, 12, 17, 19), so keep each value paired with the data set it
            // is used for.
            ret1 = sdk.GerarArquivoRB1("12345678901234567", txtCaminhoRB1.Text, 21);
            // Only 0 and 1 are handled. Any other return code leaves the label showing
            // "Aguarde..".
            switch (ret1)
            {
                case 0:
                    AtualizaLabels atualizaLabels2 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels2, new object[] { lblResultadoGerarRB1ConfigREP, "Sucesso" });
                    break;

                case 1:
                    AtualizaLabels atualizaLabels3 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels3, new object[] { lblResultadoGerarRB1ConfigREP, "Erro" });
                    break;
            } 
        }

        /// <summary>
        /// Writes a file of employee fingerprint templates for two fixed employees. The set of
        /// templates used depends on the reader chosen in cboBiometriaRB1 and on whether one or two
        /// fingers are sent.
        /// </summary>
        private void GerarRB1Templates(ParametrosComunicacao pComunicacao)
        {
            int ret = 0;
            int ret1 = 0;

            AtualizaLabels atualizaLabels1 = new AtualizaLabels(AtualizarLabels);
            this.Invoke(atualizaLabels1, new object[] { lblResultadoGerarRB1Templates, "Aguarde.." });

            InnerRepPlusSDK sdk = new InnerRepPlusSDK();

            //#############################Biometria############################
            #region Biometria
            string[] dedoNitgen1 = new string[2];
            string[] dedoNitgen2 = new string[2];
            string[] dedoLC1 = new string[2];
            string[] dedoLC2 = new string[2];
            string[] dedoLM1 = new string[2];
            string[] dedoLM2 = new string[2];

            // These identifiers are passed as they are to every IncluirEmpregadoListaBio* call,
            // and each employee is paired with their own template array.
            string empregado1 = "12345678901";
            string empregado2 = "12345678902";

            dedoNitgen1[0] = "000000035768192970ff46081c824bc05f1377fe64e345ddd59d0fde8aeabcd2f3332d597adc3cf2838a62da1ae006b09e2712ca2d5e8b5a6a32a66e559a9295faa7daf0ec83012feb0439d7435569b45cbf6dc444861d8b7524d8ca544aab61aa6d0a42ff9a3a28d4a89039faaa6582dfc1c1119f115801fd68617b77cd9b0965e7d7cf67c1ff7ded576c096b253f94df4756ad9ba7fc6739cdfe50e528195ca45948cf0e317d3957357ac43a021806195b6c2be4762f032413644f6366198eb505859a308e9f101829a8cfb0de8918f6b28e071a7d8e32c2753d8db7e7bc83952f05e1922e04ea27e5a49cc68c97c0145d23d7b6dd3b35816160690b3261104024ffaa08352ae5a5007613d159ea366b9f1a501efbf312b3d9f17a0141c31c7d6effd06e60806880da38c51180a965913c7a7e5a59ed421ff3c4f48c026a24bb92bbaa502db4e6708e844c962e2b5a977c10674f1b9f933d8862953c01c1c5fe5486c10d34e66bde32c3da557763526dd0c8404cf45631b0a3c6af04e58f55cc557a225617252477727446c7363ef3c518cb77";
            dedoNitgen1[1] = "000000034a7a892b4877cf7a57fb004778512c51a54b7ff243b18cdd00393504c13e1b6b64240e2722affa7ca4d7635683d6813016122adc5041cc8540e7ded66526197919b58d5afd1dc2e10046e3cea243572dd21860e1578cae7b3f676a4fa0d426f44995ba5f832d3a2608df591806b6219040c54fe565f3ab2556e1f6bdffc68eccab133c35f320fd34e26981ecb864e208a77795c66c681bbfc85b9719567ad47806a0e65ec028814bad248031daaadf4cec91b4d5cdbdc4b8d986727b55eec414b13218f1c71d55e35d3670e401f89905295bbb4db0405a51a21ec2677365c7677f377d86b7aa1b89a66fc8c41c99094e4459a6cd2a52f5a033f13ca955c6a8b700de1b7e4c8c2d4325b377d1063b1b301fbb7263a02a9a912803896e3f1ccb7ec45534412871cd577ebc00fed3c3b0d187004c6c4b237d640491429b21fca021fdfe6cc4ddb6ed09759ffda77e4b6a49de3afc62dfa8c6c8a7a344020c836c0c27afee4132ca3a925159a64e025201e0e632a85b4171edefb3bf015066693a704d045b33adff90f45ff33ecd2b43bfdb";

            dedoNitgen2[0] = "000000034bbde3446ec0b4d02261876ba87d176927fe69293e87f5647e5039e1212fd3d76613d97c2ff6eb43e51676576b7bd9a4bfcecf3646a9b2c6fb4b741ab6712882229c73274f869547f2d7aea42b0979164c1311b3ae50c63f4d7bbfb59d53a43293e8499ac988b31b64cf444d244e09b6d0ab3e82cb0fdb667e129a228f85e26c6a33f1ca1e98b8e4c4684d2c04f11c2f3d2656ca4a0f32108b2a3a1ec49e8cae6b27029169774adbb85c47bef78b1f981e61c346fbd8eae7a4e398234e118f05f1e257864634aec234fd85f2e400c7cb05965c08528e0291bc80cdf3316c2c65cb119fc89cf18266c99a025db4ef53740e56b1638dc03eabb690553451168b0cb22aab86187c79d542fa86af5461d77aa53286b973fc0bbd211eb0e04cad2522818bc900b0b17c2fae38e202b5c3aa2b78ed4c67960c1248944059ea79a0e6fdd1537726711024d3db0a4015f346d5f247f238ce20a5fdd9268da70a08ed22df9337acfa8078756bf3c0b820c78d40a30cb3d1b3dc64c003b424f3bf7beb1c660aedb47bf12947c92052ab3c6fd137de";
            dedoNitgen2[1] = "00000003f7dbfa2c1e6fa0f6d2e455839ddad7f03e16f9d7a20b79effb59fa46d0dfe231066b4e31f0c1c96c8446a26f1a32b8a593eb32b35a4e7f9a20c6f3166a64943e55cbfb49b434a9ec2649c12051cb22211c3103b0880d04defbe9cd3a3a8f1d080e7d7afe90c9d16224612f525d6ebcd2ed86c7f4d142d322d3627a37f9b63b79567c01d7a9b6333b6ad96b7d52a48919e2723139f43c092283afcadb88cd0a99bf46ab9bf37e93c55a8ee019d349e0d5c0fac62bd550b567efa12e9260a17ee52b161a12be329c49722c2fdbc30d00927bb0eea7dccd9b0a878bad5fcdf1b14786506b7fd6db7d56567f1ad81f2cf832d6ae55159fe9a7661430ac73cec7dd532937976b410885cd19c63b86dd8c4039f3ac03e7e50797f2d222d6c7d2a6d28d13471a0e5303457aa065f9dc5caf2f60670bea35fefceea41c01cd141649936e5bfa2cf790f8ba22846255eacdc04e2d49acca9913969b324ccca2ad6a3b9260c916a2a22553754d550927733e549a3434e4fc9ce04856f1ae86c9609d75fb99ead294df9ad87d53a7e01fc209e69849";

            dedoLC1[0] = "042c5a0092cab65684097ae8ea32e85741273a0011bbe6ccc1d70110099ba8d684b743e709d3e85c0428360fc53be9d4c5a909e3d96399d9c68a87d346ccea1891fdcce1695c86458237fe07610ce949474a3aa0813c79ba48298a0d85446a26d0c746fa9d64b93d8b5646c0ada486c402f843ffa1b4ea27c7e988e1e9448749820af807fe14b949c5c63bdf0d6586ba87fa87f8158588c4c2b801ef31a5794e0c393fff42ed88c3c5f939e751a586408939fe1f45cd86bd48f845f855ad884f069affe66165ba43887a3ff869ed894b49483ff876ed86444617fe177add88c604faf1e69a3d87be43f7fbffa2b587bf09f7c1dfb2d586bb47f8c3ffb99586b8c9f805f8b575874b86d7ffff39a148d742c93ff889f14a6c4af9f5ffa9b14ae94b97bff8c1b949e2869909d8ca194b7189f9332862527ae6079809d062fa7a008c870900a28a7b0606870710a1127c7743f7fb28d9da7a714a57321fe6027ae40b788bd834d6422473716ef226b9867c52f326824c25627d25f29925706f155f366162f4614a6f62133775315f6520f63732223571226353f62227622121622f4545242533432232241233646a7ff1f651284f1534723542ff22ff03d204000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000061dd";
            dedoLC1[1] = "042c4f00757a8566c736f2d756e2e670c646b6d8a2c2e6eb878687058d62e80f479487e8faca84530569f4e7ddaae661c977b0a03a3b854c8769b600b15384434347c0df7d5357429bd88cd87d03e83b101809e1ce43e6bc4c5a0de8052c85360758b41929cc843ac746b4d16ddcb521c97824515a7c760196da269071a4e84a45a787e8ad5c8528ca672cd18d34e772164b97ccd2c4b6819b3953dcc68cb75d498851ecf964b6e8d6c72e58312d851ac997ec0615adb68653454ddc21bdb760c79449eaadfd848ac8868fe065f5885ac3b5050fe11d88d902f4f707413bea31c77505e05d8be934486707d862ece945049645dfbeecb9bec446360ffd93ea3c44a645e0dd9b834bc216fecf21348447c716f8b7892c843b0827eebfbdcc834487d6e5b779a583a1ce6a3fff1afd894e43f909f8c649b77b0428f6efcae9e8830348fa0ffa29e91144c70700465aea9183267608ae597a91c229f8ef056a7a1d03b843ff34452264923464257f836967272421643683143147f1333f61a79431f44137422f5124322721423f755856825525733612a4432538c42464353625b3487187842622119363914438317f543131452717306f81342385f900000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000007cd3";

            dedoLC2[0] = "04296b00d5e3f679065a741005ecf60a878989060d64f81743a843079144f88c8328320001d5f6078f5ccdeef9dcf82182aa39ef15ddf78ec62b6e08492df6ed126d51d5a245f6025b4911cdc16da65f69d9765fddf5f62553f82ce3c185fa8c87a945d86e0d565752aa3a88f6a2b463864bfa17ee3ae5e703ac49ffe19ae674854af80f1deb83614238fe0f223384dc04f807f885dbf77b444ab8209dd3f70a03ba47083d84f460043a3600ee6576539ce8006005c6f797c57a737f2d96f5ce412a92e83d96f798d56a6da7559ef88949acc9b8a6d28a8e03fec1ef99a3fa16410c7a00e97c8c8744fac5ff8de6a3d043fcf9e875def7798f2b2ecaae96f5d1c54cf6e8b1f6f76d894bf6ea011fa4dac4faf7d7d916f7e185c9c9c7eda6f971c31bbaf90ec7f5db431cc0df057ff76c83293afe797a467b873ef4e7fd3e7b7404fb7bf851e745e281f9c1d7000000000000000000000000000000000000000000000000772383228793485294732b54262837c41846363292712154249573f14384f28f669f3f2302088721432f9887464463754ff164f341145357272376312335524f344832244134f202221f632f47024f0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000086d0";
            dedoLC2[1] = "04296b00d5e3f679065a741005ecf60a878989060d64f81743a843079144f88c8328320001d5f6078f5ccdeef9dcf82182aa39ef15ddf78ec62b6e08492df6ed126d51d5a245f6025b4911cdc16da65f69d9765fddf5f62553f82ce3c185fa8c87a945d86e0d565752aa3a88f6a2b463864bfa17ee3ae5e703ac49ffe19ae674854af80f1deb83614238fe0f223384dc04f807f885dbf77b444ab8209dd3f70a03ba47083d84f460043a3600ee6576539ce8006005c6f797c57a737f2d96f5ce412a92e83d96f798d56a6da7559ef88949acc9b8a6d28a8e03fec1ef99a3fa16410c7a00e97c8c8744fac5ff8de6a3d043fcf9e875def7798f2b2ecaae96f5d1c54cf6e8b1f6f76d894bf6ea011fa4dac4faf7d7d916f7e185c9c9c7eda6f971c31bbaf90ec7f5db431cc0df057ff76c83293afe797a467b873ef4e7fd3e7b7404fb7bf851e745e281f9c1d7000000000000000000000000000000000000000000000000772383228793485294732b54262837c41846363292712154249573f14384f28f669f3f2302088721432f9887464463754ff164f341145357272376312335524f344832244134f202221f632f47024f0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000086d0";

            dedoLM1[0] = "0237004c55ff80809562a7587d929f6fa4799c90ac87a69343994c943d77346b56814c6b3b5f5d50414f426d9281b84e77b786ac78aabb6395ab9b9ebd5960a5c088c376c667cf70cc61b79eb3aa48973384588b427750836389485f4f716d91317652609a496a556d7da14d6e676f5f8b57a8508273b4edba6e9afceb541c6a754ac432d5000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
            dedoLM1[1] = "022900424eff8080777a8c63886ea15382a054a131933f5b564c75688da893b79d766d9f969255969eaabb65c05da5a1af9ac177c66cb68ebc82b0a7baa6cb62cd72cf81c29ccc9b3579456e526d44534a586b4d715d854b9449aaeddff77b7f24165268dde617ff0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";

            dedoLM2[0] = "023b00574bff808077999b9a6693806080a2869a639a75a6999e9ca58d6a9f52806f9a654e9f5094548047832e8a38829a72d391346bc389b3843f56b495817b7481797a8c4b8ba390ae7c79acaa43b653a9b35dc05833965083bb64c476927b4a6e37683559a289858391895a505e597e8f646e6f4a8692919664767c4e84581277b22ebf8fa9d5e2aece6a92fc000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
            dedoLM2[1] = "022300344aff808082a969b173a64f965c836c7c4f803683c95d4c719d4fcb74c36bb763bd717759c07fc28f8c9349a9c9538f54767ab77a91667c7a91749d77af808b89a98caf9779828097a2a6f23f5b6baaeafef77f6b8529fe000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
            #endregion

            // The branch order must match GerarRB1ConfiguracoesRep: 0 is Nitgen, 1 is LC and
            // anything else is LM. Each family needs its own include call, because templates from
            // one family are not passed to another family's method.
            if (cboBiometriaRB1.SelectedIndex == 0)
            {
                // When the box is checked, only the first template of each employee is sent.
                // Otherwise the two-finger method receives both templates.
                if (chkSomenteUmaDigitalRB1.Checked)
                {
                    ret = sdk.IncluirEmpregadoListaBio(empregado1, dedoNitgen1[0]);
                    ret = sdk.IncluirEmpregadoListaBio(empregado2, dedoNitgen2[0]);
                }
                else
                {
                    ret = sdk.IncluirEmpregadoListaBioDuasDigitais(empregado1, dedoNitgen1[0], dedoNitgen1[1]);
                    ret = sdk.IncluirEmpregadoListaBioDuasDigitais(empregado2, dedoNitgen2[0], dedoNitgen2[1]);
                }

                // Nitgen uses file type 10 for both one and two fingers, so the call sits after
                // the inner if.
                ret1 = sdk.GerarArquivoRB1("12345678901234567", txtCaminhoRB1.Text, 10);
                

            }
            else if (cboBiometriaRB1.SelectedIndex == 1)
            {
                if (chkSomenteUmaDigitalRB1.Checked)
                {
                    ret = sdk.IncluirEmpregadoListaBioLC(empregado1, dedoLC1[0]);
                    ret = sdk.IncluirEmpregadoListaBioLC(empregado2, dedoLC2[0]);
                    // For LC, the file type depends on the finger count: 12 for one finger and 17
                    // for two. That is why GerarArquivoRB1 is called inside each branch here.
                    ret1 = sdk.GerarArquivoRB1("12345678901234567", txtCaminhoRB1.Text, 12);
                }
                else
                {
                    ret = sdk.IncluirEmpregadoListaBioLCDuasDigitais(empregado1, dedoLC1[0], dedoLC1[1]);
                    ret = sdk.IncluirEmpregadoListaBioLCDuasDigitais(empregado2, dedoLC2[0], dedoLC2[1]);
                    ret1 = sdk.GerarArquivoRB1("12345678901234567", txtCaminhoRB1.Text, 17);
                }
            }
            else
            {
                if (chkSomenteUmaDigitalRB1.Checked)
                {
                    ret = sdk.IncluirEmpregadoListaBioLM(empregado1, dedoLM1[0]);
                    ret = sdk.IncluirEmpregadoListaBioLM(empregado2, dedoLM2[0]);
                }
                else
                {
                    ret = sdk.IncluirEmpregadoListaBioLMDuasDigitais(empregado1, dedoLM1[0], dedoLM1[1]);
                    ret = sdk.IncluirEmpregadoListaBioLMDuasDigitais(empregado2, dedoLM2[0], dedoLM2[1]);
                }

                // LM uses 19 whatever the finger count.
                ret1 = sdk.GerarArquivoRB1("12345678901234567", txtCaminhoRB1.Text, 19);
            }

            // Unlike the other methods, every code other than 0 is shown as "Erro", so the label
            // never stays at "Aguarde..".
            switch (ret1)
            {
                case 0:
                    AtualizaLabels atualizaLabels2 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels2, new object[] { lblResultadoGerarRB1Templates, "Sucesso" });
                    break;
                case 1:
                    AtualizaLabels atualizaLabels3 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels3, new object[] { lblResultadoGerarRB1Templates, "Erro" });
                    break;
                default:
                    AtualizaLabels atualizaLabels4 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels4, new object[] { lblResultadoGerarRB1Templates, "Erro" });
                    break;
            }
        }

        /// <summary>
        /// Sends the password, card-format and daylight-saving settings straight to the device.
        /// Nothing is sent unless the user answers Yes to the warning, because the card format
        /// cannot be changed after the first send.
        /// </summary>
        private void ConfiguracoesGerais(ParametrosComunicacao pComunicacao)
        {
            if (MessageBox.Show("*** ATENÇÃO *** \r\n\r\nO Inner Rep Plus em função de determinação da Portaria 595 do INMETRO, item 5.2.15, não deve possuir nenhuma funcionalidade \r\n" +
                "que possibilite a desativação dos dispositivos de identificação do trabalhador após serem configurados pela primeira vez. \r\n\r\n " +
                "Isso significa que o envio da configuração de formato de cartão realizado através do software (Integrador) ao ser executado pela primeira vez deve ser \r\n" +
                "realizado com atenção e a certeza que o tipo do código de barras e do cartão de proximidade a serem utilizados estão corretos \r\n" +
                "e compatíveis com a sua utilização, pois não poderão ser trocados após o primeiro envio. \r\n\r\n " +
                "Tem certeja que deseja continuar o envio?", "SDK Inner Rep Plus", MessageBoxButtons.YesNo) == DialogResult.Yes)

            {
                int ret = 0;
                int ret1 = 0;

                AtualizaLabels atualizaLabels1 = new AtualizaLabels(AtualizarLabels);
                this.Invoke(atualizaLabels1, new object[] { lblResultadoConfiguracoes, "Aguarde.." });

                InnerRepPlusSDK sdk = new InnerRepPlusSDK();

                // The CPF from pComunicacao is required here. Return code 6 is taken to mean it is
                // missing, and the method stops before anything is sent.
                ret = sdk.DefinirParametrosComunicacao(pComunicacao._CpfResponsavel,
                    pComunicacao._IP, "**AUTENTICACAO**");
                if (ret == 6)
                {
                    AtualizaLabels atualizaLabels2 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels2, new object[] { lblResultadoConfiguracoes, "Informe o CPF!" });
                    return;
                }

                ret = sdk.DefinirSenhas("111111", "111111", "111111");
                // The card format is written to the device here for good, so the values must be
                // correct before the first send.
                ret = sdk.DefinirFormatoCartao("01 02 03 04 05 06 07 08 09 10 11 12 13 14 15 16", 0, "01 02 03 04 05 06 07 08 09 10 11 12 13 14 15 16");
                ret = sdk.DefinirHorarioVerao(27, 8, 2014, 17, 3, 27, 8, 2014, 18, 5);

                // The device-starts-connection setting is only added when that mode is on.
                // Otherwise the computer makes the connection.
                if (pComunicacao._RepIniciaComunicacao)
                {
                    ret = sdk.DefinirRepIniciaConexao(pComunicacao._PortaComputador,
                        pComunicacao._TempoEspera);
                }

                // Only this call talks to the device. The Definir calls above only store values in
                // the SDK object.
                ret1 = sdk.EnviarConfiguracoesGerais();
                // Codes 0 to 4 map to Sucesso, Erro, Timeout, Repouso and Aguardando. Any other
                // code leaves "Aguarde..".
                switch (ret1)
                {
                    case 3:
                        AtualizaLabels atualizaLabels3 = new AtualizaLabels(AtualizarLabels);
                        this.Invoke(atualizaLabels3, new object[] { lblResultadoConfiguracoes, "Repouso" });
                        break;

                    case 4:
                        AtualizaLabels atualizaLabels4 = new AtualizaLabels(AtualizarLabels);
                        this.Invoke(atualizaLabels4, new object[] { lblResultadoConfiguracoes, "Aguardando" });
                        break;

                     case 0:
                        AtualizaLabels atualizaLabels5 = new AtualizaLabels(AtualizarLabels);
                        this.Invoke(atualizaLabels5, new object[] { lblResultadoConfiguracoes, "Sucesso" });
                        break;

                    case 2:
                        AtualizaLabels atualizaLabels6 = new AtualizaLabels(AtualizarLabels);
                        this.Invoke(atualizaLabels6, new object[] { lblResultadoConfiguracoes, "Timeout" });
                        break;

                    case 1:
                        AtualizaLabels atualizaLabels7 = new AtualizaLabels(AtualizarLabels);
                        this.Invoke(atualizaLabels7, new object[] { lblResultadoConfiguracoes, "Erro" });
                        break;
                }
            }
        }

        /// <summary>
        /// Sends fixed employer data to the device. Like ConfiguracoesGerais, it needs the
        /// responsible person's CPF and returns early on code 6.
        /// </summary>
        private void Empregador(ParametrosComunicacao pComunicacao)
        {
            int ret = 0;
            int ret1 = 0;

            AtualizaLabels atualizaLabels1 = new AtualizaLabels(AtualizarLabels);
            this.Invoke(atualizaLabels1, new object[] { lblResultadoEmpregador, "Aguarde.." });

            InnerRepPlusSDK sdk = new InnerRepPlusSDK();

            ret = sdk.DefinirParametrosComunicacao(pComunicacao._CpfResponsavel,
                pComunicacao._IP, "**AUTENTICACAO**");

            if (ret == 6)
            {
                AtualizaLabels atualizaLabels2 = new AtualizaLabels(AtualizarLabels);
                this.Invoke(atualizaLabels2, new object[] { lblResultadoEmpregador, "Informe o CPF!" });
                return;
            }

            ret = sdk.DefinirLocal("REC SDK");
            // The values are fixed sample data: name, a 14-digit company document, a CPF and a
            // type flag. They go to the device as written.
            ret = sdk.DefinirEmpregador("BRIMENO3SDK", "11222333000181", "12345678901", 1);

            // The connection mode is set up the same way as in ConfiguracoesGerais, so both sends
            // reach the device over the same route.
            if (pComunicacao._RepIniciaComunicacao)
            {
                ret = sdk.DefinirRepIniciaConexao(pComunicacao._PortaComputador,
                    pComunicacao._TempoEspera);
            }

            ret1 = sdk.EnviarEmpregador();
            // Same return-code mapping as ConfiguracoesGerais. Unlisted codes leave the label at
            // "Aguarde..".
            switch (ret1)
            {
                case 3:
                    AtualizaLabels atualizaLabels3 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels3, new object[] { lblResultadoEmpregador, "Repouso" });
                    break;
                case 4:
                    AtualizaLabels atualizaLabels4 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels4, new object[] { lblResultadoEmpregador, "Aguardando" });
                    break;

                case 0:
                    AtualizaLabels atualizaLabels5 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels5, new object[] { lblResultadoEmpregador, "Sucesso" });
                    break;

                case 2:
                    AtualizaLabels atualizaLabels6 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels6, new object[] { lblResultadoEmpregador, "Timeout" });
                    break;

                case 1:
                    AtualizaLabels atualizaLabels7 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels7, new object[] { lblResultadoEmpregador, "Erro" });
                    break;
            }            
        }
    }
}
