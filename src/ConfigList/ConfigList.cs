/*
 * Keeps, for each setting of a derived list, a stored value and an edited value, and reaches them
 * by index through delegates. Those delegates are built once per concrete type by reflection and
 * shared in a static cache. Each setting is a pair of public double? properties: one named with a
 * "Ch" prefix holds the edited value, and one without it holds the stored value. Derived classes
 * call OnPropertyChanged after writes. It recounts how many indices differ, clears the owner's
 * certification for writes through the prefixed property, asks the owner to refresh its status
 * when the count crosses zero, and forwards the event to bindings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace WPFPageSwitch.ConfigList
{
    /// <summary>
    /// Config Listの保存場所を確保しておくための大本
    /// </summary>
    public abstract class ConfigList : INotifyPropertyChanged
    {
        /// <summary>
        /// One accessor table per concrete list type, built by the first instance constructed and
        /// reused by every later instance of that type.
        /// </summary>
        static Dictionary<Type, ParamSystemBase> paramsystem_cache = new Dictionary<Type, ParamSystemBase>();

        /// <summary>所有者 config listが属するphy controllerが興味があるはず</summary>
        public PhyController owner { get; set; }

        /// <summary>An abstract base class for the strongly-typed struct that
        /// holds the setters/getters for the actual data</summary>
        abstract class ParamSystemBase
        {
            public abstract Nullable<double> GetOldValue(object target, uint index);
            public abstract Nullable<double> GetNewValue(object target, uint index);
            public abstract void SetOldValue(object target, uint index, Nullable<double> value);
            public abstract void SetNewValue(object target, uint index, Nullable<double> value);
            public abstract int IndexFromParamName(string propname);
            public abstract string ParamNameFromIndex(int index);
        }

        /// <summary>
        /// Open-instance delegate shapes: the target list is passed as the first argument, so one
        /// delegate serves every instance of T.
        /// </summary>
        delegate Nullable<double> GetParameter<T>(T target) where T:ConfigList;
        delegate void SetParameter<T>(T target, Nullable<double> value) where T:ConfigList;
        /// <summary>
        /// old_* reach the stored-value property (the name without the prefix), new_* reach the
        /// edited-value "Ch" property, and param_name is the unprefixed name.
        /// </summary>
        struct ParamAccessor<T> where T : ConfigList
        {
            public GetParameter<T> old_getter;
            public SetParameter<T> old_setter;
            public GetParameter<T> new_getter;
            public SetParameter<T> new_setter;

            public string param_name;
        }

        /// <summary>A strongly-typed struct that holds the setters/getters for the
        /// actual data</summary>
        class ParamSystem<T>:ParamSystemBase where T:ConfigList
        {
            ParamAccessor<T>[] parameters;
            Dictionary<string, int> index_table;

            /// <summary>
            /// Slots never filled by Create keep null delegates, so reads give null and writes are
            /// ignored; an index of 100 or more throws.
            /// </summary>
            public override Nullable<double> GetOldValue(object target, uint index) {
                if (parameters[index].old_getter == null) { return null; }
                return parameters[index].old_getter(target as T);
            }
            public override Nullable<double> GetNewValue(object target, uint index) {
                if (parameters[index].new_getter == null) { return null; }
                return parameters[index].new_getter(target as T);
            }
            public override void SetOldValue(object target, uint index, Nullable<double> value)
            {
                if (parameters[index].old_setter == null) { return; }
                parameters[index].old_setter(target as T, value);
            }
            public override void SetNewValue(object target, uint index, Nullable<double> value)
            {
                if (parameters[index].new_setter == null) { return; }
                parameters[index].new_setter(target as T, value);
            }

            public override string ParamNameFromIndex(int index) {
                return parameters[index].param_name;
            }

            public override int IndexFromParamName(string propname)
            {
                if (index_table.ContainsKey(propname))
                    return index_table[propname];
                // -1 marks a name that is not a parameter; OnPropertyChanged relies on it to skip
                // counting and only raise the event.
                return -1;
            }


            /// <summary>
            /// Walks the public properties that start with "Ch". GetIndex is given the full
            /// prefixed name, while the table is keyed by the name with the prefix removed. Every
            /// index must be below size, and a repeated unprefixed name makes Dictionary.Add throw.
            /// </summary>
            public static ParamSystemBase Create(int size, T exemplar)
            {
                var p = new ParamAccessor<T>[size];
                var indexs = new Dictionary<string, int>();

                foreach (var pi in typeof(T).GetProperties())
                {
                    if (pi.Name.Substring(0, 2) != "Ch") continue;

                    //指定された名前のプロパティを取得し、アクセサを取り出しておく
                    int index = (int)exemplar.GetIndex(pi.Name);
                    // The matching unprefixed property must exist on T; its getter and setter
                    // become the stored-value accessors, and the prefixed property's become the
                    // edited-value accessors.
                    var accessors = typeof(T).GetProperty(pi.Name.Substring(2)).GetAccessors();
                    var caccessors = pi.GetAccessors();
                    p[index].param_name = pi.Name.Substring(2);
                    p[index].old_getter = (GetParameter<T>)accessors[0]
                        .CreateDelegate(typeof(GetParameter<T>));
                    p[index].old_setter = (SetParameter<T>)accessors[1]
                        .CreateDelegate(typeof(SetParameter<T>));
                    p[index].new_getter = (GetParameter<T>)caccessors[0]
                        .CreateDelegate(typeof(GetParameter<T>));
                    p[index].new_setter = (SetParameter<T>)caccessors[1]
                        .CreateDelegate(typeof(SetParameter<T>));
                    indexs.Add(p[index].param_name, index);
                }

                return new ParamSystem<T>
                {
                    parameters = p,
                    index_table = indexs,
                };
            }
        }

        /// <summary>
        /// 具体的なconfig listに必ず備えるべき関数です
        /// </summary>
        public abstract uint GetSize(uint index);
        public abstract uint GetIndex(string propname);
        public abstract uint GetMax(uint index);
        public abstract string GetDescription(uint index);

        /// <summary>
        /// DLコマンド発行を管理するために、value filedが変更されているかどうか
        /// listの内部、もしくはview側からの変更で書かれることが多いが、ReadBackなどでも書かれる
        ///</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// changeの個数のカウンタ
        /// </summary>
        int change_count;
        /// <summary>
        /// One flag per index telling whether it is currently counted in change_count, so a recount
        /// never adds the same index twice.
        /// </summary>
        bool[] param_changes;
        ParamSystemBase my_paramsystem;

        /// <summary>
        /// onPropertyChangedのnameは、Chxxの命名規則に従っていないといけない。
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            if (name == null) { throw new ArgumentNullException("name"); }

            //内部のprivateなものはスキップ
            int index;
            // Both "ChFoo" and "Foo" resolve to the same index through the unprefixed name.
            if (name.Substring(0, 2) == "Ch")
                index = ParameterNameToIndex(name.Substring(2));
            else
                index = ParameterNameToIndex(name);

            if (index != -1)
            {
                var last = change_count;
                // Removes this index's earlier contribution before recomputing it, which keeps
                // change_count equal to the number of true flags.
                if (param_changes[index])
                {
                    change_count--;  //多くの場合、ここが走る（値が画面上で変更されたのだから）
                    param_changes[index] = false;
                }
                // These three indices are never counted, so edits to them alone never make
                // NeedsUpload true.
                if (index != 46 && index != 47 && index != 31)//temporaryな変更の場合
                {
                    // Lifted comparison: two nulls are equal, and a null against a value differs.
                    // Example: stored 1.0, edited set to 2.0 through ChFoo, flag was false, so the
                    // count goes 0 to 1 and the flag is set. Setting 1.0 back then decrements the
                    // count to 0 and leaves the flag false.
                    if (GetOldData((uint)index) != GetNewData((uint)index))
                    {
                        change_count++;
                        param_changes[index] = true;
                    }
                }

                // Only names with the prefix void certification; raising the unprefixed name
                // recounts without touching it.
                if (name.Substring(0, 2) == "Ch")
                {
                    //物理的変更になる。
                    owner.Certified = false;
                }
                // The owner is told only when the list moves between having no differences and
                // having some, as in the 0 to 1 and 1 to 0 steps above.
                if ((last > 0) != (change_count > 0))
                {
                    owner.UpdateStatus();
                }
            }

            // Raised for every name, including non-parameter ones, with the name exactly as
            // passed.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// DL 変更箇所があるなら
        /// </summary>
        public bool NeedsUpload { get { return change_count > 0; } }

        protected ConfigList()
        {
            var type = this.GetType();
            // The instance under construction serves as the exemplar for Create, so its GetIndex
            // override runs before the derived constructor body.
            if (!paramsystem_cache.ContainsKey(type))
            {
                // Create is generic over the runtime type, so it is closed with MakeGenericType
                // and invoked by reflection; 100 is the slot count and matches the size of
                // param_changes.
                my_paramsystem = (ParamSystemBase)typeof(ParamSystem<>).MakeGenericType(type)
                        .GetMethod("Create", BindingFlags.Public | BindingFlags.Static)
                        .Invoke(null, new object[] { 100, this });
                paramsystem_cache.Add(type, my_paramsystem);
            }
            else
                my_paramsystem = paramsystem_cache[type];

            change_count = 0;
            param_changes = new bool[100];
        }

        public string IndexToParameterName(int index)
        {
            return my_paramsystem.ParamNameFromIndex(index);
        }

        public int ParameterNameToIndex(string name)
        {
            return my_paramsystem.IndexFromParamName(name);
        }

        /// <summary>
        /// Index-based access: the stored value is read from or written to the unprefixed property,
        /// and the edited value from or to the "Ch" property, through the cached delegates.
        /// </summary>
        public Nullable<double> GetOldData(uint index)
        {
            return my_paramsystem.GetOldValue(this, index);
        }
        public Nullable<double> GetNewData(uint index)
        {
            return my_paramsystem.GetNewValue(this, index);
        }
        public void SetOldData(uint index, Nullable<double> value)
        {
            my_paramsystem.SetOldValue(this, index, value);
        }
        public void SetNewData(uint index, Nullable<double> value)
        {
            my_paramsystem.SetNewValue(this, index, value);
        }
    }
}
