/*
 * A Windows Forms panel that reads and writes controller memory. It has two read rows and two
 * write rows, and each row has an address combo, a size combo, a data text box and a button. The
 * constructor groups each row's controls, so one click handler can serve every row of a kind by
 * finding the clicked button's index. Initialize restores the saved addresses and sizes, and each
 * click saves them back before it sends a request through _builtinApiAccessor. A read then blocks
 * on WaitForSingleApiResponse, which polls _singleResponseTable; OnSingleApiResponseReceived fills
 * that table when a response arrives.
 */
using Branoria.MtProxy.Common;
using Branoria.RapidScope.Plugin;
using Branoria.RapidScope.Settings;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Branoria.RapidScope.Lsi
{
    /// <summary>
    /// Matisseのデバック用フォームクラス
    /// </summary>
    public class MatisseBasicLsiForm : Form, ILsiForm
    {
        /// <summary>
        /// Sends the read, write and access-mode requests. SetDataCom gives it the communication
        /// object it sends through.
        /// </summary>
        private readonly BuiltinApiAccessor _builtinApiAccessor;
        /// <summary>
        /// Holds the latest response for each API id. OnSingleApiResponseReceived adds entries and
        /// WaitForSingleApiResponse takes them out, so a second response for the same id replaces
        /// one that has not been taken yet. Responses arrive on the communication thread while a
        /// pool thread polls, so the table is a concurrent one.
        /// </summary>
        private readonly ConcurrentDictionary<BuiltinSingleApiId, ResponseData?> _singleResponseTable;
        /// <summary>
        /// Position i in this list is the same index i in MatisseBasicSettings.ReadAddresses and
        /// ReadSizes, so the order rows are added in is the order they are saved in.
        /// </summary>
        private List<MemoryAccessComponents> _readComponents;
        private List<MemoryAccessComponents> _writeComponents;

        /// <summary>
        /// Used only by SetMapfile, which refills each box with the variable names.
        /// </summary>
        private List<ComboBox> _addressComboBoxList;
        /// <summary>
        /// Gives the variable names, addresses and sizes used to turn a name typed in an address
        /// box into an address.
        /// </summary>
        private ILsiSettings _pluginSettings;

        public MatisseBasicLsiForm()
        {
            InitializeComponent();

            // This is loaded before any handler asks for variable names or addresses.
            _pluginSettings = PluginLoader.LoadLsiSettings(PluginPathSettings.Instance.SettingsPlugin);

            // Index 0 is the item "1", so every size combo has a selected item even before
            // Initialize restores the saved sizes.
            memoryReadDataSize1ComboBox.SelectedIndex = 0;
            memoryReadDataSize2ComboBox.SelectedIndex = 0;
            memoryWriteDataSize1ComboBox.SelectedIndex = 0;
            memoryWriteDataSize2ComboBox.SelectedIndex = 0;

            _readComponents = new List<MemoryAccessComponents>();
            // Row 0 is group box 1 and row 1 is group box 2.
            _readComponents.Add(new MemoryAccessComponents(memoryReadAddress1ComboBox, memoryReadDataSize1ComboBox, memoryReadData1TextBox, memoryRead1Button));
            _readComponents.Add(new MemoryAccessComponents(memoryReadAddress2ComboBox, memoryReadDataSize2ComboBox, memoryReadData2TextBox, memoryRead2Button));

            _writeComponents = new List<MemoryAccessComponents>();
            _writeComponents.Add(new MemoryAccessComponents(memoryWriteAddress1ComboBox, memoryWriteDataSize1ComboBox, memoryWriteData1TextBox, memoryWrite1Button));
            _writeComponents.Add(new MemoryAccessComponents(memoryWriteAddress2ComboBox, memoryWriteDataSize2ComboBox, memoryWriteData2TextBox, memoryWrite2Button));

            _addressComboBoxList = new List<ComboBox>();
            _addressComboBoxList.Add(memoryReadAddress1ComboBox);
            _addressComboBoxList.Add(memoryReadAddress2ComboBox);
            _addressComboBoxList.Add(memoryWriteAddress1ComboBox);
            _addressComboBoxList.Add(memoryWriteAddress2ComboBox);

            _singleResponseTable = new ConcurrentDictionary<BuiltinSingleApiId, ResponseData?>();
            _builtinApiAccessor = new BuiltinApiAccessor();
        }
        #region Public Methods
        public int GetDesirableWidth()
        {
            return Width;
        }

        public void HideParameterForm()
        {
        }

        /// <summary>
        /// Needs the four settings arrays to have at least two entries each, one per row, or the
        /// indexing throws.
        /// </summary>
        public void Initialize()
        {                                    
            for (int i = 0; i < _readComponents.Count; ++i)
            {
                _readComponents[i].Address.Text = MatisseBasicSettings.Instance.ReadAddresses[i];
                // Saved sizes are ints, but the size combos hold the strings "1" to "4", so the
                // value is turned back into a string to match an item.
                _readComponents[i].Size.SelectedItem = MatisseBasicSettings.Instance.ReadSizes[i].ToString();
            }

            for (int i = 0; i < _writeComponents.Count; ++i)
            {
                _writeComponents[i].Address.Text  = MatisseBasicSettings.Instance.WriteAddresses[i];
                _writeComponents[i].Size.SelectedItem = MatisseBasicSettings.Instance.WriteSizes[i].ToString();
            }

            // MMU有効化
            _builtinApiAccessor.SetMemoryAccessMode(Node.Worker0, 0);
        }

        public void OnSamplingDataReceived(List<SamplingData> samplingDataList, ref double receivedTime)
        {            
        }

        public void OnSingleApiResponseReceived(ref ResponseData responseData, ref double receivedTime)
        {
            // Only responses that include Worker0 among their receivers are stored. Every API id
            // is kept, not just memory reads.
            if (responseData.Receivers.HasFlag(Node.Worker0))
            {
                // Read Memoryの応答
                var apiId = (BuiltinSingleApiId)(responseData.ParameterId >> 16);
                _singleResponseTable[apiId] = responseData;
            }
        }

        /// <summary>
        /// Runs the polling on a pool thread. ConfigureAwait(false) lets the rest of the method
        /// finish without the UI thread, which matters because MemoryReadButton_Click blocks the UI
        /// thread on .Result.
        /// </summary>
        public async Task<ResponseData?> WaitForSingleApiResponse(BuiltinSingleApiId apiId, uint timeout = 1000)
        {
            ResponseData? response = default;
            await Task.Run(() => 
            {
                uint i = 0;
                // Makes at most timeout passes with a 1 ms sleep each, so the default of 1000
                // waits roughly a second or more. An entry that is already there when the call
                // starts is returned at once.
                for (; !_singleResponseTable.ContainsKey(apiId) && i < timeout; ++i)
                {
                    Thread.Sleep(1);
                }

                // If i is still below timeout, the loop stopped because the key appeared. With
                // timeout 0 the loop never runs, and the method returns null even if an entry
                // exists.
                if (i < timeout)
                {
                    // Taking the entry out means the next wait has to get a new response.
                    _singleResponseTable.TryRemove(apiId, out response);
                }
                else
                {
                    response = default;
                }
            }).ConfigureAwait(false);
            
            return response;
        }

        private void SetMapfile()
        {
            // Items.Clear can empty the box, so the text is saved first and put back if it is
            // still valid.
            foreach(var cmb in _addressComboBoxList)
            {
                string defaultValue = cmb.Text;
                cmb.Items.Clear();
                cmb.Items.AddRange(_pluginSettings.GetVariableNames());

                // A text that starts with "0x" is kept as it is. A known variable name is also
                // kept. Anything else, including "0X10" because the check is case sensitive,
                // becomes "0x0000".
                if (defaultValue.StartsWith("0x"))
                {
                    cmb.Text = defaultValue;
                }
                else if (_pluginSettings.GetVariableNames().Contains(defaultValue))
                {
                    cmb.Text = defaultValue;
                }
                else
                {
                    cmb.Text = "0x0000";
                }
            }
        }


        public void OnSpecialApiResponseReceived(ref ResponseData responseData, ref double receivedTime)
        {
            if (responseData.Receivers.HasFlag(Node.Worker0))
            {
                if (responseData.ApiToken == MtProxyConstants.BuiltinApiToken)
                {
                    // ビルトインフラッシュAPI
                    return;
                }
            }
        }

        public void ReflectSettingsToUi(bool fullReflect)
        {
            SetMapfile();
        }

        public void ShowParameterForm(Icon icon)
        {
        }

        /// <summary>
        /// A Form has to stop being top level before another control can hold it as a child.
        /// </summary>
        public Control ToControl()
        {
            TopLevel = false;
            Visible = true;
            FormBorderStyle = FormBorderStyle.None;
            return this;
        }

        public void SetDataCom(IDataCommunication dataCom)
        {
            _builtinApiAccessor.SetDataCom(dataCom);
        }

        public void OnComInitComplete()
        {
            return;
        }

        #endregion

        #region Control events
        /// <summary>
        /// MEMORYボタンのクリック時のハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemoryReadButton_Click(object sender, EventArgs e)
        {
            // Finds the row by its button, so both Read buttons share this handler. A sender that
            // matches no row gives -1, and nothing happens.
            int index = _readComponents.FindIndex(c => c.Button == sender);
            if (index != -1)
            {
                var address = _readComponents[index].Address.Text;
                // The typed text is saved before it is checked, so a text that fails to parse is
                // still saved even though the box is reset below.
                MatisseBasicSettings.Instance.ReadAddresses[index] = address;

                MatisseBasicSettings.Instance.ReadSizes[index] = Convert.ToInt32(_readComponents[index].Size.SelectedItem);

                uint targetAddress;
                // A variable name is tried before hex. A name such as "BEEF" that is also valid
                // hex therefore uses the variable's address.
                if(_pluginSettings.GetVariableNames().Contains(address))
                {
                    targetAddress = _pluginSettings.GetVariableAddress(address);
                }
                else
                {
                    try
                    {
                        // Parses as base 16 and accepts an optional 0x prefix, so "0x1F00" becomes
                        // 7936. Text that is not hex, or is bigger than 32 bits, throws and is
                        // caught below.
                        targetAddress = Convert.ToUInt32(address, 16);
                    }
                    catch (Exception)
                    {
                        _readComponents[index].Address.Text = "0x0000";
                        return;
                    }
                }

                // The size combo is a drop-down list of "1" to "4", so only these four cases can
                // match.
                ushort size = Convert.ToUInt16(_readComponents[index].Size.SelectedItem.ToString());

                // A response that came after an earlier read timed out is dropped, so the wait
                // below returns only the response to this read.
                _singleResponseTable.TryRemove(BuiltinSingleApiId.ReadMemory, out _);

                switch(size)
                {
                    case 1:
                        _builtinApiAccessor.ReadMemory1Byte(Node.Worker0, Node.Worker0, targetAddress);
                        break;

                    case 2:
                        _builtinApiAccessor.ReadMemory2Byte(Node.Worker0, Node.Worker0, targetAddress);
                        break;

                    case 3:
                        _builtinApiAccessor.ReadMemory3Byte(Node.Worker0, Node.Worker0, targetAddress);
                        break;

                    case 4:
                        _builtinApiAccessor.ReadMemory4Byte(Node.Worker0, Node.Worker0, targetAddress);
                        break;
                }
                
                // Waits for a ReadMemory response whatever the size was. This blocks the UI thread
                // for up to the default timeout.
                var response = WaitForSingleApiResponse(BuiltinSingleApiId.ReadMemory).Result;
                if (response != null)
                {
                    // Writes lowercase hex with no padding, so a value of 255 shows as "0xff". On
                    // a timeout the response is null and the previous text stays.
                    _readComponents[index].Data.Text = string.Format("0x{0:x}", response.Value.Data);
                }
            }
        }

        /// <summary>
        /// MEMORYボタンのクリック時のハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemoryWriteButton_Click(object sender, EventArgs e)
        {
            // Works like the read handler, but it sends the value and does not wait for a
            // response.
            int index = _writeComponents.FindIndex(c => c.Button == sender);
            if (index != -1)
            {
                var address = _writeComponents[index].Address.Text;
                MatisseBasicSettings.Instance.WriteAddresses[index] = address;

                MatisseBasicSettings.Instance.WriteSizes[index] = Convert.ToInt32(_writeComponents[index].Size.SelectedItem);

                uint targetAddress;
                if (_pluginSettings.GetVariableNames().Contains(address))
                {
                    targetAddress = _pluginSettings.GetVariableAddress(address);
                }
                else
                {
                    try
                    {
                        targetAddress = Convert.ToUInt32(address, 16);
                    }
                    catch (Exception)
                    {
                        _writeComponents[index].Address.Text = "0x0000";
                        return;
                    }
                }

                ushort size = Convert.ToUInt16(_writeComponents[index].Size.SelectedItem.ToString());
                // The data box is also read as hex with an optional 0x prefix. Text that is not
                // hex, or is bigger than 32 bits, resets the box and sends nothing.
                uint value;
                try
                {
                    value = Convert.ToUInt32(_writeComponents[index].Data.Text,16);
                }
                catch (Exception)
                {
                    _writeComponents[index].Data.Text = "0x0000";
                    return;
                }

                switch (size)
                {
                    case 1:
                        // Each mask keeps only the low bytes that fit the chosen size. For
                        // example, size 2 with "0x12345" writes 0x2345.
                        value &= 0xff;
                        _builtinApiAccessor.WriteMemory1Byte(Node.Worker0, targetAddress, (byte)value);
                        break;

                    case 2:
                        value &= 0xffff;
                        _builtinApiAccessor.WriteMemory2Byte(Node.Worker0, targetAddress, (ushort)value);
                        break;

                    case 3:
                        // A 3-byte value has no built-in type of its own, so it is masked to 24
                        // bits and sent as a uint.
                        value &= 0xffffff;
                        _builtinApiAccessor.WriteMemory3Byte(Node.Worker0, targetAddress, value);
                        break;

                    case 4:
                        _builtinApiAccessor.WriteMemory4Byte(Node.Worker0, targetAddress, value);
                        break;
                }
            }
        }

        private void MatisseBasicLsiForm_Load(object sender, EventArgs e)
        {

        }

        private void MatisseBasicLsiForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// When a variable is picked from any of the four address boxes, its known size is copied
        /// into that row's size combo.
        /// </summary>
        private void MemoryAddressComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var varCmb = sender as ComboBox;
            if (varCmb == null)
            {
                return;
            }

            var size = _pluginSettings.GetVariableSize(varCmb.Text);
            // A size of 0 means the text is not a known variable, and the size combo is left
            // alone.
            if (size == 0)
            {
                return;
            }

            ComboBox targetCmb = null;

            int index;
            // Read rows are searched first, then write rows. An address combo belongs to one row
            // only.
            if (0 <= (index = _readComponents.FindIndex(component => component.Address == varCmb)))
            {
                targetCmb = _readComponents[index].Size;
            }
            else if (0 <= (index = _writeComponents.FindIndex(component => component.Address == varCmb)))
            {
                targetCmb = _writeComponents[index].Size;
            }

            if (targetCmb == null)
            {
                return;
            }

            // Sizes of 5 bytes or more cannot be chosen in the combo, so they fall back to "1".
            // For example, an 8-byte variable selects "1" and a 3-byte one selects "3".
            if(size == 0 || 5 <= size) 
            {
                targetCmb.SelectedItem = "1";
            }
            else
            {
                targetCmb.SelectedItem = size.ToString();
            }
        }

        #endregion

        #region Win Form Designer Auto Generate Code
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true and it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を、  
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.openBinFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.memoryRead1GroupBox = new System.Windows.Forms.GroupBox();
            this.memoryReadAddress1ComboBox = new System.Windows.Forms.ComboBox();
            this.memoryReadDataSize1Label = new System.Windows.Forms.Label();
            this.memoryReadDataSize1ComboBox = new System.Windows.Forms.ComboBox();
            this.memoryReadData1Label = new System.Windows.Forms.Label();
            this.memoryReadAddress1Label = new System.Windows.Forms.Label();
            this.memoryReadData1TextBox = new System.Windows.Forms.TextBox();
            this.memoryRead1Button = new System.Windows.Forms.Button();
            this.memoryReadDataSize2Label = new System.Windows.Forms.Label();
            this.memoryReadDataSize2ComboBox = new System.Windows.Forms.ComboBox();
            this.memoryReadData2Label = new System.Windows.Forms.Label();
            this.memoryReadAddress2Label = new System.Windows.Forms.Label();
            this.memoryReadData2TextBox = new System.Windows.Forms.TextBox();
            this.memoryRead2Button = new System.Windows.Forms.Button();
            this.memoryWrite1GroupBox = new System.Windows.Forms.GroupBox();
            this.memoryWriteAddress1ComboBox = new System.Windows.Forms.ComboBox();
            this.memoryWriteDataSize1Label = new System.Windows.Forms.Label();
            this.memoryWriteDataSize1ComboBox = new System.Windows.Forms.ComboBox();
            this.memoryWriteData1Label = new System.Windows.Forms.Label();
            this.memoryWriteAddress1Label = new System.Windows.Forms.Label();
            this.memoryWriteData1TextBox = new System.Windows.Forms.TextBox();
            this.memoryWrite1Button = new System.Windows.Forms.Button();
            this.memoryWriteDataSize2Label = new System.Windows.Forms.Label();
            this.memoryWriteDataSize2ComboBox = new System.Windows.Forms.ComboBox();
            this.memoryWriteData2Label = new System.Windows.Forms.Label();
            this.memoryWriteAddress2Label = new System.Windows.Forms.Label();
            this.memoryWriteData2TextBox = new System.Windows.Forms.TextBox();
            this.memoryWrite2Button = new System.Windows.Forms.Button();
            this.memoryRead2GroupBox = new System.Windows.Forms.GroupBox();
            this.memoryReadAddress2ComboBox = new System.Windows.Forms.ComboBox();
            this.memoryWrite2GroupBox = new System.Windows.Forms.GroupBox();
            this.memoryWriteAddress2ComboBox = new System.Windows.Forms.ComboBox();
            this.memoryRead1GroupBox.SuspendLayout();
            this.memoryWrite1GroupBox.SuspendLayout();
            this.memoryRead2GroupBox.SuspendLayout();
            this.memoryWrite2GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // openBinFileDialog
            // 
            this.openBinFileDialog.DefaultExt = "*.bin";
            this.openBinFileDialog.Filter = "Matisseプログラム|*.bin";
            // 
            // memoryRead1GroupBox
            // 
            this.memoryRead1GroupBox.Controls.Add(this.memoryReadAddress1ComboBox);
            this.memoryRead1GroupBox.Controls.Add(this.memoryReadDataSize1Label);
            this.memoryRead1GroupBox.Controls.Add(this.memoryReadDataSize1ComboBox);
            this.memoryRead1GroupBox.Controls.Add(this.memoryReadData1Label);
            this.memoryRead1GroupBox.Controls.Add(this.memoryReadAddress1Label);
            this.memoryRead1GroupBox.Controls.Add(this.memoryReadData1TextBox);
            this.memoryRead1GroupBox.Controls.Add(this.memoryRead1Button);
            this.memoryRead1GroupBox.Location = new System.Drawing.Point(11, 13);
            this.memoryRead1GroupBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryRead1GroupBox.Name = "memoryRead1GroupBox";
            this.memoryRead1GroupBox.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryRead1GroupBox.Size = new System.Drawing.Size(230, 147);
            this.memoryRead1GroupBox.TabIndex = 1;
            this.memoryRead1GroupBox.TabStop = false;
            this.memoryRead1GroupBox.Text = "Memory Read1";
            // 
            // memoryReadAddress1ComboBox
            // 
            this.memoryReadAddress1ComboBox.FormattingEnabled = true;
            this.memoryReadAddress1ComboBox.Location = new System.Drawing.Point(10, 50);
            this.memoryReadAddress1ComboBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryReadAddress1ComboBox.Name = "memoryReadAddress1ComboBox";
            this.memoryReadAddress1ComboBox.Size = new System.Drawing.Size(120, 26);
            this.memoryReadAddress1ComboBox.TabIndex = 33;
            this.memoryReadAddress1ComboBox.Text = "0x0000";
            this.memoryReadAddress1ComboBox.SelectedIndexChanged += new System.EventHandler(this.MemoryAddressComboBox_SelectedIndexChanged);
            // 
            // memoryReadDataSize1Label
            // 
            this.memoryReadDataSize1Label.AutoSize = true;
            this.memoryReadDataSize1Label.Location = new System.Drawing.Point(143, 30);
            this.memoryReadDataSize1Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.memoryReadDataSize1Label.Name = "memoryReadDataSize1Label";
            this.memoryReadDataSize1Label.Size = new System.Drawing.Size(40, 18);
            this.memoryReadDataSize1Label.TabIndex = 0;
            this.memoryReadDataSize1Label.Text = "Size";
            // 
            // memoryReadDataSize1ComboBox
            // 
            this.memoryReadDataSize1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.memoryReadDataSize1ComboBox.FormattingEnabled = true;
            this.memoryReadDataSize1ComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.memoryReadDataSize1ComboBox.Location = new System.Drawing.Point(140, 50);
            this.memoryReadDataSize1ComboBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryReadDataSize1ComboBox.Name = "memoryReadDataSize1ComboBox";
            this.memoryReadDataSize1ComboBox.Size = new System.Drawing.Size(57, 26);
            this.memoryReadDataSize1ComboBox.TabIndex = 3;
            // 
            // memoryReadData1Label
            // 
            this.memoryReadData1Label.AutoSize = true;
            this.memoryReadData1Label.Location = new System.Drawing.Point(10, 85);
            this.memoryReadData1Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.memoryReadData1Label.Name = "memoryReadData1Label";
            this.memoryReadData1Label.Size = new System.Drawing.Size(44, 18);
            this.memoryReadData1Label.TabIndex = 0;
            this.memoryReadData1Label.Text = "Data";
            // 
            // memoryReadAddress1Label
            // 
            this.memoryReadAddress1Label.AutoSize = true;
            this.memoryReadAddress1Label.Location = new System.Drawing.Point(10, 30);
            this.memoryReadAddress1Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.memoryReadAddress1Label.Name = "memoryReadAddress1Label";
            this.memoryReadAddress1Label.Size = new System.Drawing.Size(68, 18);
            this.memoryReadAddress1Label.TabIndex = 0;
            this.memoryReadAddress1Label.Text = "Address";
            // 
            // memoryReadData1TextBox
            // 
            this.memoryReadData1TextBox.Location = new System.Drawing.Point(10, 105);
            this.memoryReadData1TextBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryReadData1TextBox.Name = "memoryReadData1TextBox";
            this.memoryReadData1TextBox.Size = new System.Drawing.Size(120, 25);
            this.memoryReadData1TextBox.TabIndex = 4;
            this.memoryReadData1TextBox.Text = "0x00";
            // 
            // memoryRead1Button
            // 
            this.memoryRead1Button.Location = new System.Drawing.Point(140, 100);
            this.memoryRead1Button.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryRead1Button.Name = "memoryRead1Button";
            this.memoryRead1Button.Size = new System.Drawing.Size(78, 34);
            this.memoryRead1Button.TabIndex = 5;
            this.memoryRead1Button.Text = "Read";
            this.memoryRead1Button.UseVisualStyleBackColor = true;
            this.memoryRead1Button.Click += new System.EventHandler(this.MemoryReadButton_Click);
            // 
            // memoryReadDataSize2Label
            // 
            this.memoryReadDataSize2Label.AutoSize = true;
            this.memoryReadDataSize2Label.Location = new System.Drawing.Point(143, 30);
            this.memoryReadDataSize2Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.memoryReadDataSize2Label.Name = "memoryReadDataSize2Label";
            this.memoryReadDataSize2Label.Size = new System.Drawing.Size(40, 18);
            this.memoryReadDataSize2Label.TabIndex = 0;
            this.memoryReadDataSize2Label.Text = "Size";
            // 
            // memoryReadDataSize2ComboBox
            // 
            this.memoryReadDataSize2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.memoryReadDataSize2ComboBox.FormattingEnabled = true;
            this.memoryReadDataSize2ComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.memoryReadDataSize2ComboBox.Location = new System.Drawing.Point(140, 50);
            this.memoryReadDataSize2ComboBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryReadDataSize2ComboBox.Name = "memoryReadDataSize2ComboBox";
            this.memoryReadDataSize2ComboBox.Size = new System.Drawing.Size(57, 26);
            this.memoryReadDataSize2ComboBox.TabIndex = 7;
            // 
            // memoryReadData2Label
            // 
            this.memoryReadData2Label.AutoSize = true;
            this.memoryReadData2Label.Location = new System.Drawing.Point(10, 85);
            this.memoryReadData2Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.memoryReadData2Label.Name = "memoryReadData2Label";
            this.memoryReadData2Label.Size = new System.Drawing.Size(44, 18);
            this.memoryReadData2Label.TabIndex = 0;
            this.memoryReadData2Label.Text = "Data";
            // 
            // memoryReadAddress2Label
            // 
            this.memoryReadAddress2Label.AutoSize = true;
            this.memoryReadAddress2Label.Location = new System.Drawing.Point(10, 30);
            this.memoryReadAddress2Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.memoryReadAddress2Label.Name = "memoryReadAddress2Label";
            this.memoryReadAddress2Label.Size = new System.Drawing.Size(68, 18);
            this.memoryReadAddress2Label.TabIndex = 0;
            this.memoryReadAddress2Label.Text = "Address";
            // 
            // memoryReadData2TextBox
            // 
            this.memoryReadData2TextBox.Location = new System.Drawing.Point(10, 105);
            this.memoryReadData2TextBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryReadData2TextBox.Name = "memoryReadData2TextBox";
            this.memoryReadData2TextBox.Size = new System.Drawing.Size(120, 25);
            this.memoryReadData2TextBox.TabIndex = 8;
            this.memoryReadData2TextBox.Text = "0x00";
            // 
            // memoryRead2Button
            // 
            this.memoryRead2Button.Location = new System.Drawing.Point(140, 100);
            this.memoryRead2Button.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryRead2Button.Name = "memoryRead2Button";
            this.memoryRead2Button.Size = new System.Drawing.Size(78, 34);
            this.memoryRead2Button.TabIndex = 9;
            this.memoryRead2Button.Text = "Read";
            this.memoryRead2Button.UseVisualStyleBackColor = true;
            this.memoryRead2Button.Click += new System.EventHandler(this.MemoryReadButton_Click);
            // 
            // memoryWrite1GroupBox
            // 
            this.memoryWrite1GroupBox.Controls.Add(this.memoryWriteAddress1ComboBox);
            this.memoryWrite1GroupBox.Controls.Add(this.memoryWriteDataSize1Label);
            this.memoryWrite1GroupBox.Controls.Add(this.memoryWriteDataSize1ComboBox);
            this.memoryWrite1GroupBox.Controls.Add(this.memoryWriteData1Label);
            this.memoryWrite1GroupBox.Controls.Add(this.memoryWriteAddress1Label);
            this.memoryWrite1GroupBox.Controls.Add(this.memoryWriteData1TextBox);
            this.memoryWrite1GroupBox.Controls.Add(this.memoryWrite1Button);
            this.memoryWrite1GroupBox.Location = new System.Drawing.Point(11, 333);
            this.memoryWrite1GroupBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryWrite1GroupBox.Name = "memoryWrite1GroupBox";
            this.memoryWrite1GroupBox.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryWrite1GroupBox.Size = new System.Drawing.Size(230, 147);
            this.memoryWrite1GroupBox.TabIndex = 10;
            this.memoryWrite1GroupBox.TabStop = false;
            this.memoryWrite1GroupBox.Text = "Memory Write1";
            // 
            // memoryWriteAddress1ComboBox
            // 
            this.memoryWriteAddress1ComboBox.FormattingEnabled = true;
            this.memoryWriteAddress1ComboBox.Location = new System.Drawing.Point(10, 50);
            this.memoryWriteAddress1ComboBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryWriteAddress1ComboBox.Name = "memoryWriteAddress1ComboBox";
            this.memoryWriteAddress1ComboBox.Size = new System.Drawing.Size(120, 26);
            this.memoryWriteAddress1ComboBox.TabIndex = 34;
            this.memoryWriteAddress1ComboBox.Text = "0x0000";
            this.memoryWriteAddress1ComboBox.SelectedIndexChanged += new System.EventHandler(this.MemoryAddressComboBox_SelectedIndexChanged);
            // 
            // memoryWriteDataSize1Label
            // 
            this.memoryWriteDataSize1Label.AutoSize = true;
            this.memoryWriteDataSize1Label.Location = new System.Drawing.Point(143, 30);
            this.memoryWriteDataSize1Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.memoryWriteDataSize1Label.Name = "memoryWriteDataSize1Label";
            this.memoryWriteDataSize1Label.Size = new System.Drawing.Size(40, 18);
            this.memoryWriteDataSize1Label.TabIndex = 0;
            this.memoryWriteDataSize1Label.Text = "Size";
            // 
            // memoryWriteDataSize1ComboBox
            // 
            this.memoryWriteDataSize1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.memoryWriteDataSize1ComboBox.FormattingEnabled = true;
            this.memoryWriteDataSize1ComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.memoryWriteDataSize1ComboBox.Location = new System.Drawing.Point(140, 50);
            this.memoryWriteDataSize1ComboBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryWriteDataSize1ComboBox.Name = "memoryWriteDataSize1ComboBox";
            this.memoryWriteDataSize1ComboBox.Size = new System.Drawing.Size(57, 26);
            this.memoryWriteDataSize1ComboBox.TabIndex = 12;
            // 
            // memoryWriteData1Label
            // 
            this.memoryWriteData1Label.AutoSize = true;
            this.memoryWriteData1Label.Location = new System.Drawing.Point(10, 90);
            this.memoryWriteData1Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.memoryWriteData1Label.Name = "memoryWriteData1Label";
            this.memoryWriteData1Label.Size = new System.Drawing.Size(44, 18);
            this.memoryWriteData1Label.TabIndex = 0;
            this.memoryWriteData1Label.Text = "Data";
            // 
            // memoryWriteAddress1Label
            // 
            this.memoryWriteAddress1Label.AutoSize = true;
            this.memoryWriteAddress1Label.Location = new System.Drawing.Point(10, 30);
            this.memoryWriteAddress1Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.memoryWriteAddress1Label.Name = "memoryWriteAddress1Label";
            this.memoryWriteAddress1Label.Size = new System.Drawing.Size(68, 18);
            this.memoryWriteAddress1Label.TabIndex = 0;
            this.memoryWriteAddress1Label.Text = "Address";
            // 
            // memoryWriteData1TextBox
            // 
            this.memoryWriteData1TextBox.Location = new System.Drawing.Point(10, 110);
            this.memoryWriteData1TextBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryWriteData1TextBox.Name = "memoryWriteData1TextBox";
            this.memoryWriteData1TextBox.Size = new System.Drawing.Size(120, 25);
            this.memoryWriteData1TextBox.TabIndex = 13;
            this.memoryWriteData1TextBox.Text = "0x00";
            // 
            // memoryWrite1Button
            // 
            this.memoryWrite1Button.Location = new System.Drawing.Point(140, 105);
            this.memoryWrite1Button.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryWrite1Button.Name = "memoryWrite1Button";
            this.memoryWrite1Button.Size = new System.Drawing.Size(78, 34);
            this.memoryWrite1Button.TabIndex = 14;
            this.memoryWrite1Button.Text = "Write";
            this.memoryWrite1Button.UseVisualStyleBackColor = true;
            this.memoryWrite1Button.Click += new System.EventHandler(this.MemoryWriteButton_Click);
            // 
            // memoryWriteDataSize2Label
            // 
            this.memoryWriteDataSize2Label.AutoSize = true;
            this.memoryWriteDataSize2Label.Location = new System.Drawing.Point(143, 30);
            this.memoryWriteDataSize2Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.memoryWriteDataSize2Label.Name = "memoryWriteDataSize2Label";
            this.memoryWriteDataSize2Label.Size = new System.Drawing.Size(40, 18);
            this.memoryWriteDataSize2Label.TabIndex = 0;
            this.memoryWriteDataSize2Label.Text = "Size";
            // 
            // memoryWriteDataSize2ComboBox
            // 
            this.memoryWriteDataSize2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.memoryWriteDataSize2ComboBox.FormattingEnabled = true;
            this.memoryWriteDataSize2ComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.memoryWriteDataSize2ComboBox.Location = new System.Drawing.Point(140, 50);
            this.memoryWriteDataSize2ComboBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryWriteDataSize2ComboBox.Name = "memoryWriteDataSize2ComboBox";
            this.memoryWriteDataSize2ComboBox.Size = new System.Drawing.Size(57, 26);
            this.memoryWriteDataSize2ComboBox.TabIndex = 16;
            // 
            // memoryWriteData2Label
            // 
            this.memoryWriteData2Label.AutoSize = true;
            this.memoryWriteData2Label.Location = new System.Drawing.Point(10, 85);
            this.memoryWriteData2Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.memoryWriteData2Label.Name = "memoryWriteData2Label";
            this.memoryWriteData2Label.Size = new System.Drawing.Size(44, 18);
            this.memoryWriteData2Label.TabIndex = 0;
            this.memoryWriteData2Label.Text = "Data";
            // 
            // memoryWriteAddress2Label
            // 
            this.memoryWriteAddress2Label.AutoSize = true;
            this.memoryWriteAddress2Label.Location = new System.Drawing.Point(10, 30);
            this.memoryWriteAddress2Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.memoryWriteAddress2Label.Name = "memoryWriteAddress2Label";
            this.memoryWriteAddress2Label.Size = new System.Drawing.Size(68, 18);
            this.memoryWriteAddress2Label.TabIndex = 0;
            this.memoryWriteAddress2Label.Text = "Address";
            // 
            // memoryWriteData2TextBox
            // 
            this.memoryWriteData2TextBox.Location = new System.Drawing.Point(10, 105);
            this.memoryWriteData2TextBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryWriteData2TextBox.Name = "memoryWriteData2TextBox";
            this.memoryWriteData2TextBox.Size = new System.Drawing.Size(120, 25);
            this.memoryWriteData2TextBox.TabIndex = 17;
            this.memoryWriteData2TextBox.Text = "0x00";
            // 
            // memoryWrite2Button
            // 
            this.memoryWrite2Button.Location = new System.Drawing.Point(140, 105);
            this.memoryWrite2Button.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryWrite2Button.Name = "memoryWrite2Button";
            this.memoryWrite2Button.Size = new System.Drawing.Size(78, 34);
            this.memoryWrite2Button.TabIndex = 18;
            this.memoryWrite2Button.Text = "Write";
            this.memoryWrite2Button.UseVisualStyleBackColor = true;
            this.memoryWrite2Button.Click += new System.EventHandler(this.MemoryWriteButton_Click);
            // 
            // memoryRead2GroupBox
            // 
            this.memoryRead2GroupBox.Controls.Add(this.memoryReadAddress2ComboBox);
            this.memoryRead2GroupBox.Controls.Add(this.memoryReadDataSize2Label);
            this.memoryRead2GroupBox.Controls.Add(this.memoryReadData2TextBox);
            this.memoryRead2GroupBox.Controls.Add(this.memoryRead2Button);
            this.memoryRead2GroupBox.Controls.Add(this.memoryReadDataSize2ComboBox);
            this.memoryRead2GroupBox.Controls.Add(this.memoryReadAddress2Label);
            this.memoryRead2GroupBox.Controls.Add(this.memoryReadData2Label);
            this.memoryRead2GroupBox.Location = new System.Drawing.Point(11, 175);
            this.memoryRead2GroupBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryRead2GroupBox.Name = "memoryRead2GroupBox";
            this.memoryRead2GroupBox.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryRead2GroupBox.Size = new System.Drawing.Size(230, 147);
            this.memoryRead2GroupBox.TabIndex = 11;
            this.memoryRead2GroupBox.TabStop = false;
            this.memoryRead2GroupBox.Text = "Memory Read2";
            // 
            // memoryReadAddress2ComboBox
            // 
            this.memoryReadAddress2ComboBox.FormattingEnabled = true;
            this.memoryReadAddress2ComboBox.Location = new System.Drawing.Point(10, 50);
            this.memoryReadAddress2ComboBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryReadAddress2ComboBox.Name = "memoryReadAddress2ComboBox";
            this.memoryReadAddress2ComboBox.Size = new System.Drawing.Size(120, 26);
            this.memoryReadAddress2ComboBox.TabIndex = 34;
            this.memoryReadAddress2ComboBox.Text = "0x0000";
            this.memoryReadAddress2ComboBox.SelectedIndexChanged += new System.EventHandler(this.MemoryAddressComboBox_SelectedIndexChanged);
            // 
            // memoryWrite2GroupBox
            // 
            this.memoryWrite2GroupBox.Controls.Add(this.memoryWriteAddress2ComboBox);
            this.memoryWrite2GroupBox.Controls.Add(this.memoryWriteAddress2Label);
            this.memoryWrite2GroupBox.Controls.Add(this.memoryWriteDataSize2Label);
            this.memoryWrite2GroupBox.Controls.Add(this.memoryWriteData2Label);
            this.memoryWrite2GroupBox.Controls.Add(this.memoryWrite2Button);
            this.memoryWrite2GroupBox.Controls.Add(this.memoryWriteDataSize2ComboBox);
            this.memoryWrite2GroupBox.Controls.Add(this.memoryWriteData2TextBox);
            this.memoryWrite2GroupBox.Location = new System.Drawing.Point(11, 488);
            this.memoryWrite2GroupBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryWrite2GroupBox.Name = "memoryWrite2GroupBox";
            this.memoryWrite2GroupBox.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryWrite2GroupBox.Size = new System.Drawing.Size(230, 147);
            this.memoryWrite2GroupBox.TabIndex = 15;
            this.memoryWrite2GroupBox.TabStop = false;
            this.memoryWrite2GroupBox.Text = "Memory Write2";
            // 
            // memoryWriteAddress2ComboBox
            // 
            this.memoryWriteAddress2ComboBox.FormattingEnabled = true;
            this.memoryWriteAddress2ComboBox.Location = new System.Drawing.Point(10, 50);
            this.memoryWriteAddress2ComboBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoryWriteAddress2ComboBox.Name = "memoryWriteAddress2ComboBox";
            this.memoryWriteAddress2ComboBox.Size = new System.Drawing.Size(120, 26);
            this.memoryWriteAddress2ComboBox.TabIndex = 34;
            this.memoryWriteAddress2ComboBox.Text = "0x0000";
            this.memoryWriteAddress2ComboBox.SelectedIndexChanged += new System.EventHandler(this.MemoryAddressComboBox_SelectedIndexChanged);
            // 
            // MatisseBasicLsiForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(255, 902);
            this.ControlBox = false;
            this.Controls.Add(this.memoryWrite2GroupBox);
            this.Controls.Add(this.memoryRead2GroupBox);
            this.Controls.Add(this.memoryWrite1GroupBox);
            this.Controls.Add(this.memoryRead1GroupBox);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "MatisseBasicLsiForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MatisseBasicLsiForm_FormClosing);
            this.Load += new System.EventHandler(this.MatisseBasicLsiForm_Load);
            this.memoryRead1GroupBox.ResumeLayout(false);
            this.memoryRead1GroupBox.PerformLayout();
            this.memoryWrite1GroupBox.ResumeLayout(false);
            this.memoryWrite1GroupBox.PerformLayout();
            this.memoryRead2GroupBox.ResumeLayout(false);
            this.memoryRead2GroupBox.PerformLayout();
            this.memoryWrite2GroupBox.ResumeLayout(false);
            this.memoryWrite2GroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region win form designer generated private variables
        private OpenFileDialog openBinFileDialog;
        private GroupBox memoryRead1GroupBox;
        private Label memoryReadDataSize1Label;
        private ComboBox memoryReadDataSize1ComboBox;
        private Label memoryReadData1Label;
        private Label memoryReadAddress1Label;
        private TextBox memoryReadData1TextBox;
        private Button memoryRead1Button;
        private Label memoryReadDataSize2Label;
        private ComboBox memoryReadDataSize2ComboBox;
        private Label memoryReadData2Label;
        private Label memoryReadAddress2Label;
        private TextBox memoryReadData2TextBox;
        private Button memoryRead2Button;
        private GroupBox memoryWrite1GroupBox;
        private Label memoryWriteDataSize2Label;
        private ComboBox memoryWriteDataSize2ComboBox;
        private Label memoryWriteData2Label;
        private Label memoryWriteAddress2Label;
        private TextBox memoryWriteData2TextBox;
        private Button memoryWrite2Button;
        private Label memoryWriteDataSize1Label;
        private ComboBox memoryWriteDataSize1ComboBox;
        private Label memoryWriteData1Label;
        private Label memoryWriteAddress1Label;
        private TextBox memoryWriteData1TextBox;
        private Button memoryWrite1Button;
        private GroupBox memoryRead2GroupBox;
        private GroupBox memoryWrite2GroupBox;
        /// <summary>
        /// All four address combos use MemoryAddressComboBox_SelectedIndexChanged, which finds each
        /// one's row through _readComponents or _writeComponents.
        /// </summary>
        private ComboBox memoryReadAddress1ComboBox;
        private ComboBox memoryWriteAddress1ComboBox;
        private ComboBox memoryReadAddress2ComboBox;
        private ComboBox memoryWriteAddress2ComboBox;
        #endregion
        #region member variable
        private IContainer components;
        #endregion
        #endregion
    }
}
