/*
 * Keeps the stored "records" value at least as high as the stored "rings" value and shows it as
 * three digits by switching GameObject renderers. Start hides all thirty digit objects. On each
 * physics step FixedUpdate raises "records" when needed, takes the hundreds digit and passes the
 * remainder to dezenas for the tens digit, which passes its remainder to unidades for the ones
 * digit. Each branch enables one digit object and disables only the one for the digit below it.
 */
using UnityEngine;

public class score_record : MonoBehaviour {

	// centenas
	public GameObject c0;
	/// <summary>
	/// Each slot must hold an object with a Renderer, because every branch sets
	/// GetComponent&lt;Renderer&gt;().enabled on it without a check.
	/// </summary>
	public GameObject c1;
	public GameObject c2;
	public GameObject c3;
	public GameObject c4;
	public GameObject c5;
	public GameObject c6;
	public GameObject c7;
	public GameObject c8;
	public GameObject c9;

	// dezenas
	public GameObject d0;
	public GameObject d1;
	public GameObject d2;
	public GameObject d3;
	public GameObject d4;
	public GameObject d5;
	public GameObject d6;
	public GameObject d7;
	public GameObject d8;
	public GameObject d9;

	// unidades
	public GameObject u0;
	public GameObject u1;
	public GameObject u2;
	public GameObject u3;
	public GameObject u4;
	public GameObject u5;
	public GameObject u6;
	public GameObject u7;
	public GameObject u8;
	public GameObject u9;

	public int record;
	/// <summary>
	/// Set to "records" in each FixedUpdate. The 300 to 999 branches then cut it down to its last
	/// two digits, while the 100 to 299 branches keep it whole and use provisorio for the
	/// remainder.
	/// </summary>
	public int resultado;
	public int unidade;
	public int provisorio;

	/// <summary>
	/// Hides all digits before the first FixedUpdate. This matters because later branches switch
	/// off only the neighbouring digit, so any digit left enabled in the scene would stay on.
	/// </summary>
	void Start () 
	{
		c0.GetComponent<Renderer>().enabled = false;
		c1.GetComponent<Renderer>().enabled = false;
		c2.GetComponent<Renderer>().enabled = false;	
		c3.GetComponent<Renderer>().enabled = false;
		c4.GetComponent<Renderer>().enabled = false;
		c5.GetComponent<Renderer>().enabled = false;
		c6.GetComponent<Renderer>().enabled = false;
		c7.GetComponent<Renderer>().enabled = false;
		c8.GetComponent<Renderer>().enabled = false;
		c9.GetComponent<Renderer>().enabled = false;

		d0.GetComponent<Renderer>().enabled = false;
		d1.GetComponent<Renderer>().enabled = false;
		d2.GetComponent<Renderer>().enabled = false;	
		d3.GetComponent<Renderer>().enabled = false;
		d4.GetComponent<Renderer>().enabled = false;
		d5.GetComponent<Renderer>().enabled = false;
		d6.GetComponent<Renderer>().enabled = false;
		d7.GetComponent<Renderer>().enabled = false;
		d8.GetComponent<Renderer>().enabled = false;
		d9.GetComponent<Renderer>().enabled = false;

		u0.GetComponent<Renderer>().enabled = false;
		u1.GetComponent<Renderer>().enabled = false;
		u2.GetComponent<Renderer>().enabled = false;	
		u3.GetComponent<Renderer>().enabled = false;
		u4.GetComponent<Renderer>().enabled = false;
		u5.GetComponent<Renderer>().enabled = false;
		u6.GetComponent<Renderer>().enabled = false;
		u7.GetComponent<Renderer>().enabled = false;
		u8.GetComponent<Renderer>().enabled = false;
		u9.GetComponent<Renderer>().enabled = false;
	}
	
	
	/// <summary>
	/// Runs on every physics step, so "records" keeps up with "rings" while the count is still
	/// changing.
	/// </summary>
	void FixedUpdate () {

		// Stores the larger of the two keys in "records". Missing keys read as 0. For example,
		// rings 58 with records 40 stores 58, while rings 30 with records 58 leaves 58.
		if (PlayerPrefs.GetInt ("rings") > PlayerPrefs.GetInt ("records")) PlayerPrefs.SetInt ("records", PlayerPrefs.GetInt ("rings"));
		resultado = PlayerPrefs.GetInt ("records");

		// For example, a record of 205 takes the 200 to 299 branch: it shows c2, hides c1 and
		// calls dezenas(5), which shows d0, hides d9 and calls unidades(5). A value below 0 or
		// above 999 matches no range and changes nothing.
		if (resultado >= 0 && resultado <= 99) {
			c9.GetComponent<Renderer>().enabled = false;
			c0.GetComponent<Renderer>().enabled = true;
			dezenas(resultado);
		}
		if (resultado >= 100 && resultado <= 199) {
			c0.GetComponent<Renderer>().enabled = false;
			c1.GetComponent<Renderer>().enabled = true;
			provisorio = resultado - 100;
			dezenas(provisorio);
		}
		if (resultado >= 200 && resultado <= 299) {
			c1.GetComponent<Renderer>().enabled = false;
			c2.GetComponent<Renderer>().enabled = true;
			provisorio = resultado - 200;
			dezenas(provisorio);
		}
		if (resultado >= 300 && resultado <= 399) {
			c2.GetComponent<Renderer>().enabled = false;
			c3.GetComponent<Renderer>().enabled = true;
			// Overwrites resultado with its remainder. Every later range starts at 400 or more, so
			// only one hundreds branch runs.
			resultado = resultado - 300;
			dezenas(resultado);
		}
		if (resultado >= 400 && resultado <= 499) {
			c3.GetComponent<Renderer>().enabled = false;
			c4.GetComponent<Renderer>().enabled = true;
			resultado = resultado - 400;
			dezenas(resultado);
		}
		if (resultado >= 500 && resultado <= 599) {
			c4.GetComponent<Renderer>().enabled = false;
			c5.GetComponent<Renderer>().enabled = true;
			resultado = resultado - 500;
			dezenas(resultado);
		}
		if (resultado >= 600 && resultado <= 699) {
			c5.GetComponent<Renderer>().enabled = false;
			c6.GetComponent<Renderer>().enabled = true;
			resultado = resultado - 600;
			dezenas(resultado);
		}
		if (resultado >= 700 && resultado <= 799) {
			c6.GetComponent<Renderer>().enabled = false;
			c7.GetComponent<Renderer>().enabled = true;
			resultado = resultado - 700;
			dezenas(resultado);
		}
		if (resultado >= 800 && resultado <= 899) {
			c7.GetComponent<Renderer>().enabled = false;
			c8.GetComponent<Renderer>().enabled = true;
			resultado = resultado - 800;
			dezenas(resultado);
		}
		if (resultado >= 900 && resultado <= 999) {
			c8.GetComponent<Renderer>().enabled = false;
			c9.GetComponent<Renderer>().enabled = true;
			resultado = resultado - 900;
			dezenas(resultado);
		}
	}

	/// <summary>
	/// Picks the tens digit of a value from 0 to 99 and passes the ones digit on to unidades. Any
	/// other input leaves the tens and ones digits unchanged.
	/// </summary>
	public void dezenas(int dezena)
	{
		if (dezena >= 0 && dezena <= 9) {
			d9.GetComponent<Renderer>().enabled = false;
			d0.GetComponent<Renderer>().enabled = true;
			unidade = dezena;
			unidades(unidade);
		}
		if (dezena >= 10 && dezena <= 19) {
			d0.GetComponent<Renderer>().enabled = false;
			d1.GetComponent<Renderer>().enabled = true;
			unidade = dezena -10;
			unidades(unidade);
		}
		if (dezena >= 20 && dezena <= 29) {
			d1.GetComponent<Renderer>().enabled = false;
			d2.GetComponent<Renderer>().enabled = true;
			unidade = dezena -20;
			unidades(unidade);
		}
		if (dezena >= 30 && dezena <= 39) {
			d2.GetComponent<Renderer>().enabled = false;
			d3.GetComponent<Renderer>().enabled = true;
			unidade = dezena -30;
			unidades(unidade);
		}
		if (dezena >= 40 && dezena <= 49) {
			d3.GetComponent<Renderer>().enabled = false;
			d4.GetComponent<Renderer>().enabled = true;
			unidade = dezena -40;
			unidades(unidade);
		}
		if (dezena >= 50 && dezena <= 59) {
			d4.GetComponent<Renderer>().enabled = false;
			d5.GetComponent<Renderer>().enabled = true;
			unidade = dezena -50;
			unidades(unidade);
		}
		if (dezena >= 60 && dezena <= 69) {
			d5.GetComponent<Renderer>().enabled = false;
			d6.GetComponent<Renderer>().enabled = true;
			unidade = dezena -60;
			unidades(unidade);
		}
		if (dezena >= 70 && dezena <= 79) {
			d6.GetComponent<Renderer>().enabled = false;
			d7.GetComponent<Renderer>().enabled = true;
			unidade = dezena -70;
			unidades(unidade);
		}
		if (dezena >= 80 && dezena <= 89) {
			d7.GetComponent<Renderer>().enabled = false;
			d8.GetComponent<Renderer>().enabled = true;
			unidade = dezena -80;
			unidades(unidade);
		}
		if (dezena >= 90 && dezena <= 99) {
			d8.GetComponent<Renderer>().enabled = false;
			d9.GetComponent<Renderer>().enabled = true;
			unidade = dezena -90;
			unidades(unidade);
		}
	}

	/// <summary>
	/// Shows u0 to u9 for a value from 0 to 9 and hides the digit below it; 0 hides u9.
	/// </summary>
	public void unidades (int unidad)
	{
		if (unidad == 0) {
			u9.GetComponent<Renderer>().enabled = false;
			u0.GetComponent<Renderer>().enabled = true;
		}
		if (unidad == 1) {
			u0.GetComponent<Renderer>().enabled = false;
			u1.GetComponent<Renderer>().enabled = true;
		}
		if (unidad == 2) {
			u1.GetComponent<Renderer>().enabled = false;
			u2.GetComponent<Renderer>().enabled = true;
		}
		if (unidad == 3) {
			u2.GetComponent<Renderer>().enabled = false;
			u3.GetComponent<Renderer>().enabled = true;
		}
		if (unidad == 4) {
			u3.GetComponent<Renderer>().enabled = false;
			u4.GetComponent<Renderer>().enabled = true;
		}
		if (unidad == 5) {
			u4.GetComponent<Renderer>().enabled = false;
			u5.GetComponent<Renderer>().enabled = true;
		}
		if (unidad == 6) {
			u5.GetComponent<Renderer>().enabled = false;
			u6.GetComponent<Renderer>().enabled = true;
		}
		if (unidad == 7) {
			u6.GetComponent<Renderer>().enabled = false;
			u7.GetComponent<Renderer>().enabled = true;
		}
		if (unidad == 8) {
			u7.GetComponent<Renderer>().enabled = false;
			u8.GetComponent<Renderer>().enabled = true;
		}
		if (unidad == 9) {
			u8.GetComponent<Renderer>().enabled = false;
			u9.GetComponent<Renderer>().enabled = true;
		}
	}
}
