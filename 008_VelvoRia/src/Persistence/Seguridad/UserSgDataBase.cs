/*
 * Keeps one row of table usersg in private fields and moves it to and from the database as
 * hand-built SQL text. A row is identified only by UserCod: read, exists, update, delete and Lock
 * all append getWhereCondition, so UserCod must be set before any of them. load copies reader
 * columns into the fields, write inserts the fields as a new row, and update rewrites every column
 * of the matching row. Several fields have names that differ from their columns. For that reason
 * load, write and update each keep their own column list, and the three lists must be changed
 * together.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Seguridad
{
    public class UserSgDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// This is the row key. Every single-row statement filters on this value through
        /// getWhereCondition.
        /// </summary>
        private String UserCod;
        private String UserNom;
        private String GrupCod;
        private String Version;
        private String UserLogin;
        private String UserPwd;
        /// <summary>
        /// Stored in column UserPwdSmt, not in a column named UserPwdSmtp.
        /// </summary>
        private String UserPwdSmtp;
        private String UserMail;
        private String UserSmtp;
        private String UserEstado;
        private String UserSegCRM;
        private String UserIdioma;
        private String UserCargarDatosGrid;
        /// <summary>
        /// The int and Int64 values are formatted by NumberUtil.toString and written into insert
        /// and update without quotes, unlike the string fields.
        /// </summary>
        private int UserNumeroRegistrosGrid;
        private int UserNumeroRegistrosInformes;
        private Int64 SusID;
        /// <summary>
        /// Written through DateUtil.getCompleteDateRepresentation, and this class adds no quotes
        /// around it. The helper's text therefore stands in the statement exactly as returned.
        /// Until a value is loaded or set it is DateTime.MinValue.
        /// </summary>
        private DateTime UserUltimoLogin;
        private String UserTicket;
        /// <summary>
        /// Mapped to column UserTipoMenu.
        /// </summary>
        private String UserMenu;
        private String UserEstilo;
        /// <summary>
        /// Mapped to column UserPaletaColores.
        /// </summary>
        private String UserPaleta;
        /// <summary>
        /// Mapped to column UserAnimacionPaneles. Its timing field below maps to
        /// UserAnimacionPanelesTiempo.
        /// </summary>
        private String UserAnimPanel;
        /// <summary>
        /// Decimal timings are formatted by NumberUtil.toString and then wrapped in quotes in both
        /// insert and update, unlike the int fields.
        /// </summary>
        private Decimal UserAnimPanelTiempo;
        /// <summary>
        /// Mapped to column UserAnimacionSubPaneles. Its timing maps to
        /// UserAnimacionSubPanelesTiempo.
        /// </summary>
        private String UserAnimSubPanel;
        private Decimal UserAnimSubPanelTiempo;
        private String UserFormatoNumerico;
        private String UserFormatoFecha;        
        private String UserAnimacionListaEdicionTipo;
        /// <summary>
        /// The field and its column both use the shortened name UserAnimacionListaEdicionTiem,
        /// while the getter and setter use the ...Tiempo spelling.
        /// </summary>
        private Decimal UserAnimacionListaEdicionTiem;
        private String UserAnimacionEdicionTabTipo;
        private Decimal UserAnimacionEdicionTabTiempo;
        /// <summary>
        /// This field and PwdGoogle map to columns UserGoogleCuenta and UserGooglePwd.
        /// </summary>
        private String UserGoogle;
        private String PwdGoogle;

        public UserSgDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Selects the usersg row whose UserCod equals the current key and returns whatever the
        /// inherited read reports for that statement.
        /// </summary>
        public Boolean read()
        {
            string sql = "select * from USERSG where " + this.getWhereCondition();
            return read(sql);
        }

        /// <summary>
        /// Asks the inherited exists helper about a row with the current UserCod. No field is
        /// changed here.
        /// </summary>
        public bool exists()
        {
                string sql = "select * from usersg where " + getWhereCondition();
                return exists(sql);
        }

        /// <summary>
        /// Copies the reader's current row into the fields. This method never calls Read, so the
        /// reader must already be on a row. Column names differ from field names in several places,
        /// such as UserPwdSmt, UserTipoMenu, UserPaletaColores, UserAnimacionPaneles and
        /// UserGoogleCuenta. Renaming a column means changing it here, in write and in update.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.UserCod = reader.GetString("UserCod");
            this.UserNom = reader.GetString("UserNom");
            this.GrupCod = reader.GetString("GrupCod");
            this.Version = reader.GetString("Version");
            this.UserLogin = reader.GetString("UserLogin");
            this.UserPwd = reader.GetString("UserPwd");
            this.UserPwdSmtp = reader.GetString("UserPwdSmt");
            this.UserMail = reader.GetString("UserMail");
            this.UserSmtp = reader.GetString("UserSmtp");
            this.UserEstado = reader.GetString("UserEstado");
            this.UserSegCRM = reader.GetString("UserSegCRM");
            this.UserIdioma = reader.GetString("UserIdioma");
            this.UserCargarDatosGrid = reader.GetString("UserCargarDatosGrid");
            // Numeric and date columns use typed getters, so each stored value must convert to
            // int, Int64, DateTime or decimal as called here.
            this.UserNumeroRegistrosGrid = reader.GetInt32("UserNumeroRegistrosGrid");
            this.UserNumeroRegistrosInformes = reader.GetInt32("UserNumeroRegistrosInformes");
            this.SusID = reader.GetInt64("SusID");
            this.UserUltimoLogin = reader.GetDateTime("UserUltimoLogin");
            this.UserTicket = reader.GetString("UserTicket");
            this.UserMenu = reader.GetString("UserTipoMenu");
            this.UserEstilo = reader.GetString("UserEstilo");
            this.UserPaleta = reader.GetString("UserPaletaColores");
            this.UserAnimPanel = reader.GetString("UserAnimacionPaneles");
            this.UserAnimSubPanel = reader.GetString("UserAnimacionSubPaneles");
            this.UserFormatoFecha = reader.GetString("UserFormatoFecha");
            this.UserFormatoNumerico = reader.GetString("UserFormatoNumerico");
            this.UserAnimacionListaEdicionTipo = reader.GetString("UserAnimacionListaEdicionTipo");
            // The decimal timings are read in a different order from their declarations, but each
            // is still matched to its column by name.
            this.UserAnimacionListaEdicionTiem = reader.GetDecimal("UserAnimacionListaEdicionTiem");
            this.UserAnimacionEdicionTabTipo = reader.GetString("UserAnimacionEdicionTabTipo");
            this.UserAnimacionEdicionTabTiempo = reader.GetDecimal("UserAnimacionEdicionTabTiempo");
            this.UserAnimPanelTiempo = reader.GetDecimal("UserAnimacionPanelesTiempo");
            this.UserAnimSubPanelTiempo = reader.GetDecimal("UserAnimacionSubPanelesTiempo");
            this.UserGoogle = reader.GetString("UserGoogleCuenta");
            this.PwdGoogle = reader.GetString("UserGooglePwd");
        }

        /// <summary>
        /// Inserts all 33 fields as a new row. Values are matched to columns by position, so the
        /// values list must follow the column list exactly. For example, UserFormatoFecha and
        /// UserFormatoNumerico come before UserAnimacionSubPaneles in both lists. To add or move a
        /// column, edit both lists at the same position.
        /// </summary>
        public override void write()
        {
            string sql = "insert into usersg(" +            
                            "UserCod," +
                            "UserNom," +
                            "GrupCod," +
                            "Version," +
                            "UserLogin," +
                            "UserPwd," +
                            "UserPwdSmt," +
                            "UserMail," +
                            "UserSmtp," +
                            "UserEstado," +
                            "UserSegCRM," +
                            "UserIdioma," +                           
                            "UserCargarDatosGrid," +
                            "UserNumeroRegistrosGrid," +
                            "UserNumeroRegistrosInformes," +
                            "SusID," +
                            "UserUltimoLogin," +
                            "UserTicket," +
                            "UserTipoMenu," +
                            "UserEstilo," +
                            "UserPaletaColores," +
                            "UserAnimacionPaneles," +
                            "UserFormatoFecha," +
                            "UserFormatoNumerico," +
                            "UserAnimacionSubPaneles," +
                            "UserAnimacionListaEdicionTipo," +
                            "UserAnimacionListaEdicionTiem," +
                            "UserAnimacionEdicionTabTipo," +
                            "UserAnimacionEdicionTabTiempo," +
                            "UserAnimacionPanelesTiempo," +
                            "UserAnimacionSubPanelesTiempo," +
                            "UserGoogleCuenta," +
                            "UserGooglePwd" +
                            ") values (" +
                            "'" + Converter.fixString(UserCod) + "'" +
                            ",'" + Converter.fixString(UserNom) + "'" +
                            ",'" + Converter.fixString(GrupCod) + "'" +
                            ",'" + Converter.fixString(Version) + "'" +
                            ",'" + Converter.fixString(UserLogin) + "'" +
                            ",'" + Converter.fixString(UserPwd) + "'" +
                            ",'" + Converter.fixString(UserPwdSmtp) + "'" +
                            ",'" + Converter.fixString(UserMail) + "'" +
                            ",'" + Converter.fixString(UserSmtp) + "'" +
                            ",'" + Converter.fixString(UserEstado) + "'" +
                            ",'" + Converter.fixString(UserSegCRM) + "'" +
                            ",'" + Converter.fixString(UserIdioma) + "'" +                            
                            ",'" + Converter.fixString(UserCargarDatosGrid) + "'" +
                            "," + NumberUtil.toString(UserNumeroRegistrosGrid) +
                            "," + NumberUtil.toString(UserNumeroRegistrosInformes) +
                            "," + NumberUtil.toString(SusID) +
                            "," + DateUtil.getCompleteDateRepresentation(UserUltimoLogin) +                            
                            ",'" + Converter.fixString(UserTicket) + "'" +
                            ",'" + Converter.fixString(UserMenu) + "'" +
                            ",'" + Converter.fixString(UserEstilo) + "'" +
                            ",'" + Converter.fixString(UserPaleta) + "'" +
                            ",'" + Converter.fixString(UserAnimPanel) + "'" +
                            ",'" + Converter.fixString(UserFormatoFecha) + "'" +
                            ", '" + Converter.fixString(UserFormatoNumerico) + "'" +
                            ", '" + Converter.fixString(UserAnimSubPanel) + "'" +
                            ", '" + Converter.fixString(UserAnimacionListaEdicionTipo) + "'" +
                            ",'" + NumberUtil.toString(UserAnimacionListaEdicionTiem) + "'" +
                            ", '" + Converter.fixString(UserAnimacionEdicionTabTipo) + "'" +
                            ", '" + NumberUtil.toString(UserAnimacionEdicionTabTiempo) + "'" +
                            ", '" + NumberUtil.toString(UserAnimPanelTiempo) + "'" +
                            ", '" + NumberUtil.toString(UserAnimSubPanelTiempo) + "'" +
                            ", '" + Converter.fixString(UserGoogle) + "'" +
                            ", '" + Converter.fixString(PwdGoogle) + "'" +                            
                            ")";
            // Runs the statement through the inherited write helper.
            write(sql);
        }

        /// <summary>
        /// Rewrites every column of the row selected by getWhereCondition. UserCod is assigned the
        /// same value the where clause filters on, so this statement leaves the key unchanged. The
        /// set list has its own column order, kept separate from write's, so a new column must be
        /// added in both places.
        /// </summary>
        public override void update()
            {
                string sql = "update usersg set " +
                        "UserCod = '" + Converter.fixString(UserCod) + "'" +
                        ", UserNom = '" + Converter.fixString(UserNom) + "'" +
                        ", GrupCod = '" + Converter.fixString(GrupCod) + "'" +
                        ", Version = '" + Converter.fixString(Version) + "'" +
                        ", UserLogin = '" + Converter.fixString(UserLogin) + "'" +
                        ", UserPwd = '" + Converter.fixString(UserPwd) + "'" +
                        ", UserPwdSmt = '" + Converter.fixString(UserPwdSmtp) + "'" +
                        ", UserMail = '" + Converter.fixString(UserMail) + "'" +
                        ", UserSmtp = '" + Converter.fixString(UserSmtp) + "'" +
                        ", UserEstado = '" + Converter.fixString(UserEstado) + "'" +
                        ", UserSegCRM = '" + Converter.fixString(UserSegCRM) + "'" +
                        ", UserIdioma = '" + Converter.fixString(UserIdioma) + "'" +
                        ", UserCargarDatosGrid = '" + Converter.fixString(UserCargarDatosGrid) + "'" +
                        ", UserNumeroRegistrosGrid = " + NumberUtil.toString(UserNumeroRegistrosGrid) +
                        ", UserNumeroRegistrosInformes = " + NumberUtil.toString(UserNumeroRegistrosInformes) +
                        ", SusID = " + NumberUtil.toString(SusID) +
                        ", UserUltimoLogin = " + DateUtil.getCompleteDateRepresentation(UserUltimoLogin) +
                        ", UserTicket = '" + Converter.fixString(UserTicket) + "'" +
                        ", UserTipoMenu = '" + Converter.fixString(UserMenu) + "'" +
                        ", UserEstilo = '" + Converter.fixString(UserEstilo) + "'" +
                        ", UserPaletaColores = '" + Converter.fixString(UserPaleta) + "'" +
                        ", UserAnimacionPaneles = '" + Converter.fixString(UserAnimPanel) + "'" +
                        ", UserFormatoFecha = '" + Converter.fixString(UserFormatoFecha) + "'" +
                        ", UserFormatoNumerico = '" + Converter.fixString(UserFormatoNumerico) + "'" +
                        ", UserAnimacionSubPaneles = '" + Converter.fixString(UserAnimSubPanel) + "'" +
                        ", UserAnimacionListaEdicionTipo = '" + Converter.fixString(UserAnimacionListaEdicionTipo) + "'" +
                        ", UserAnimacionListaEdicionTiem = '" + NumberUtil.toString(UserAnimacionListaEdicionTiem) + "'" +
                        ", UserAnimacionEdicionTabTipo = '" + Converter.fixString(UserAnimacionEdicionTabTipo) + "'" +
                        ", UserAnimacionEdicionTabTiempo ='" + NumberUtil.toString(UserAnimacionEdicionTabTiempo) + "'" +
                        ", UserAnimacionPanelesTiempo = '" + NumberUtil.toString(UserAnimPanelTiempo) + "'" +
                        ", UserAnimacionSubPanelesTiempo ='" + NumberUtil.toString(UserAnimSubPanelTiempo) + "'" +
                        ", UserGoogleCuenta ='" + Converter.fixString(UserGoogle) + "'" +
                        ", UserGooglePwd  ='" + Converter.fixString(PwdGoogle) + "'" +
                        " where " + getWhereCondition();
                // Runs the statement through the inherited update helper.
                update(sql);
            }

        /// <summary>
        /// Removes the usersg row whose UserCod matches the current key. Other fields play no part.
        /// </summary>
        public override void delete()
        {
            string sql = "delete from usersg where " + getWhereCondition();
            delete(sql);
        }

        /// <summary>
        /// Oracle's for update nowait locks the matched row for the current transaction. If another
        /// session already holds that lock, it raises an error at once instead of waiting. The lock
        /// lasts until the transaction ends, and the result is whatever the inherited read returns.
        /// </summary>
        public bool Lock()
        {
                string sql = "select * from usersg where " + getWhereCondition() + " for update nowait";
                return read(sql);                
        }


        /// <summary>
        /// Builds the key condition from UserCod alone. It passes the value through
        /// Converter.fixString and wraps it in single quotes, so a UserCod of ADM becomes UserCod =
        /// '…' with fixString's output between the quotes.
        /// </summary>
        public String getWhereCondition()
        {
            String sql = "UserCod = '" + Converter.fixString(UserCod) + "'";
            return sql;
        }

        /// <summary>
        /// Each setter only assigns its field, with no checks. Nothing reaches the database until
        /// write or update is called.
        /// </summary>
        public void setUserCod(String UserCod)
        {
            this.UserCod = UserCod;
        }

        public void setUserNom(String UserNom)
        {
            this.UserNom = UserNom;
        }

        public void setGrupCod(String GrupCod)
        {
            this.GrupCod = GrupCod;
        }

        public void setVersion(String Version)
        {
            this.Version = Version;
        }

        public void setUserLogin(String UserLogin)
        {
            this.UserLogin = UserLogin;
        }

        public void setUserPwd(String UserPwd)
        {
            this.UserPwd = UserPwd;
        }

        public void setUserPwdSmtp(String UserPwdSmtp)
        {
            this.UserPwdSmtp = UserPwdSmtp;
        }

        public void setUserMail(String UserMail)
        {
            this.UserMail = UserMail;
        }

        public void setUserSmtp(String UserSmtp)
        {
            this.UserSmtp = UserSmtp;
        }

        public void setUserEstado(String UserEstado)
        {
            this.UserEstado = UserEstado;
        }

        public void setUserSegCRM(String UserSegCRM)
        {
            this.UserSegCRM = UserSegCRM;
        }

        public void setUserIdioma(String UserIdioma)
        {
            this.UserIdioma = UserIdioma;
        }        

        public void setUserCargarDatosGrid(String UserCargarDatosGrid)
        {
            this.UserCargarDatosGrid = UserCargarDatosGrid;
        }

        public void setUserNumeroRegistrosGrid(int UserNumeroRegistrosGrid)
        {
            this.UserNumeroRegistrosGrid = UserNumeroRegistrosGrid;
        }

        public void setUserNumeroRegistrosInformes(int UserNumeroRegistrosInformes)
        {
            this.UserNumeroRegistrosInformes = UserNumeroRegistrosInformes;
        }

        /// <summary>
        /// SusID is the only Int64 field. It is written unquoted, like the int counts.
        /// </summary>
        public void setSusID(Int64 SusID)
        {
            this.SusID = SusID;
        }

        /// <summary>
        /// The value set here is written through DateUtil.getCompleteDateRepresentation in both
        /// write and update.
        /// </summary>
        public void setUserUltimoLogin(DateTime UserUltimoLogin)
        {
            this.UserUltimoLogin = UserUltimoLogin;
        }

        public void setUserTicket(String UserTicket)
        {
            this.UserTicket = UserTicket;
        }

        public void setUserMenu(String UserMenu)
        {
            this.UserMenu = UserMenu;
        }

        public void setUserEstilo(String UserEstilo)
        {
            this.UserEstilo = UserEstilo;
        }

        public void setUserPaleta(String UserPaleta)
        {
            this.UserPaleta = UserPaleta;
        }

        /// <summary>
        /// The parameter name UserAnimacion sets the panel animation field, which maps to column
        /// UserAnimacionPaneles.
        /// </summary>
        public void setUserAnimPanel(String UserAnimacion)
        {
            this.UserAnimPanel = UserAnimacion;
        }

        /// <summary>
        /// This timing goes to column UserAnimacionPanelesTiempo, quoted in insert and update.
        /// </summary>
        public void setUserAnimPanelTiempo(Decimal UserAnimacionPanelTiempo)
        {
            this.UserAnimPanelTiempo = UserAnimacionPanelTiempo;
        }

        /// <summary>
        /// The same parameter name as setUserAnimPanel, but this one sets the sub-panel field,
        /// which maps to column UserAnimacionSubPaneles.
        /// </summary>
        public void setUserAnimSubPanel(String UserAnimacion)
        {
            this.UserAnimSubPanel = UserAnimacion;
        }

        public void setUserAnimSubPanelTiempo(Decimal UserAnimacionSubPanelTiempo)
        {
            this.UserAnimSubPanelTiempo = UserAnimacionSubPanelTiempo;
        }

        public void setUserFormatoNumerico(String UserFormatoNumerico)
        {
            this.UserFormatoNumerico = UserFormatoNumerico;
        }

        public void setUserFormatoFecha(String UserFormatoFecha)
        {
            this.UserFormatoFecha = UserFormatoFecha;
        }
        

        public void setUserAnimacionListaEdicionTipo(string UserAnimListaEdicionTipo)
        {
            this.UserAnimacionListaEdicionTipo = UserAnimListaEdicionTipo;
        }

        /// <summary>
        /// Named with the full ...Tiempo spelling, but it stores into the field and column ending
        /// in Tiem.
        /// </summary>
        public void setUserAnimacionListaEdicionTiempo(Decimal UserAnimListaEdicionTiempo)
        {
            this.UserAnimacionListaEdicionTiem = UserAnimListaEdicionTiempo;
        }

        public void setUserAnimacionEdicionTabTipo(string UserAnimEdicionTabTipo)
        {
            this.UserAnimacionEdicionTabTipo = UserAnimEdicionTabTipo;
        }

        public void setUserAnimacionEdicionTabTiempo(Decimal UserAnimEdicionTabTiempo)
        {
            this.UserAnimacionEdicionTabTiempo = UserAnimEdicionTabTiempo;
        }

        /// <summary>
        /// Sets the value written to column UserGoogleCuenta.
        /// </summary>
        public void setUserGoogle(String UserGoogle)
        {
            this.UserGoogle = UserGoogle;
        }

        /// <summary>
        /// Sets the value written to column UserGooglePwd.
        /// </summary>
        public void setPwdGoogle(String PwdGoogle)
        {
            this.PwdGoogle = PwdGoogle;
        }

        /// <summary>
        /// Each getter returns the field as last loaded or set. Before that, string fields are
        /// null, numbers are zero and the date is DateTime.MinValue.
        /// </summary>
        public String getUserCod()
        {
            return UserCod;
        }

        public String getUserNom()
        {
            return UserNom;
        }

        public String getGrupCod()
        {
            return GrupCod;
        }

        public String getVersion()
        {
            return Version;
        }

        public String getUserLogin()
        {
            return UserLogin;
        }

        public String getUserPwd()
        {
            return UserPwd;
        }

        public String getUserPwdSmtp()
        {
            return UserPwdSmtp;
        }

        public String getUserMail()
        {
            return UserMail;
        }

        public String getUserSmtp()
        {
            return UserSmtp;
        }

        public String getUserEstado()
        {
            return UserEstado;
        }

        public String getUserSegCRM()
        {
            return UserSegCRM;
        }

        public String getUserIdioma()
        {
            return UserIdioma;
        }

        public String getUserCargarDatosGrid()
        {
            return UserCargarDatosGrid;
        }

        /// <summary>
        /// Returns the int read from or written to column UserNumeroRegistrosGrid.
        /// </summary>
        public int getUserNumeroRegistrosGrid()
        {
            return UserNumeroRegistrosGrid;
        }

        public int getUserNumeroRegistrosInformes()
        {
            return UserNumeroRegistrosInformes;
        }

        public Int64 getSusID()
        {
            return SusID;
        }

        public DateTime getUserUltimoLogin()
        {
            return UserUltimoLogin;
        }

        public String getUserTicket()
        {
            return UserTicket;
        }

        /// <summary>
        /// Returns the value kept for column UserTipoMenu.
        /// </summary>
        public String getUserMenu()
        {
            return UserMenu;
        }

        public String getUserEstilo()
        {
            return UserEstilo;
        }

        /// <summary>
        /// Returns the value kept for column UserPaletaColores.
        /// </summary>
        public String getUserPaleta()
        {
            return UserPaleta;
        }

        public String getUserAnimPanel()
        {
            return UserAnimPanel;
        }

        public Decimal getUserAnimPanelTiempo()
        {
            return UserAnimPanelTiempo;
        }

        public String getUserAnimSubPanel()
        {
            return UserAnimSubPanel;
        }

        public Decimal getUserAnimSubPanelTiempo()
        {
            return UserAnimSubPanelTiempo;
        }

        public String getUserFormatoNumerico()
        {
            return UserFormatoNumerico;
        }

        public String getUserFormatoFecha()
        {
            return UserFormatoFecha;
        }

        public string getUserAnimacionListaEdicionTipo()
        {
            return this.UserAnimacionListaEdicionTipo;
        }

        /// <summary>
        /// Reads the field ending in Tiem, which matches the column UserAnimacionListaEdicionTiem.
        /// </summary>
        public Decimal getUserAnimacionListaEdicionTiempo()
        {
            return this.UserAnimacionListaEdicionTiem;
        }

        public string getUserAnimacionEdicionTabTipo()
        {
            return this.UserAnimacionEdicionTabTipo;
        }

        public Decimal getUserAnimacionEdicionTabTiempo()
        {
            return this.UserAnimacionEdicionTabTiempo;
        }
        
        /// <summary>
        /// Returns the value loaded from column UserGoogleCuenta.
        /// </summary>
        public String getUserGoogle()
        {
            return this.UserGoogle;
        }

        /// <summary>
        /// Returns the value loaded from column UserGooglePwd.
        /// </summary>
        public String getPwdGoogle()
        {
            return this.PwdGoogle;
        }
    }
}
