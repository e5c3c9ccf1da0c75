#!/usr/bin/env python3
"""Stand-in for the YDB web database (www.animeteam.example, www.pelvara.example, downloads.example).

Not the real servers: a small working replacement for the running and testing of YDB here.
It answers proxy-style requests (absolute URL in the request line): the program reaches it with
http_proxy=http://127.0.0.1:PORT. Data: donnees.json beside this file; ratings are kept in memory.
The update download is maj_ydb.cs, a stand-in installer built with mcs at start.

    python3 stubs/server.py [PORT] [--version X]
"""
import argparse, html, json, os, statistics, subprocess, tempfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs

ICI = os.path.dirname(os.path.abspath(__file__))
with open(os.path.join(ICI, 'donnees.json'), encoding='utf-8') as f:
	DONNEES = json.load(f)
SERIES = {s['id']: s for s in DONNEES['series']}
with open(os.path.join(ICI, '..', 'src', 'banniere.png'), 'rb') as f:
	IMAGE = f.read()  # the blank placeholder art


def moyenne(serie):
	return '%.1f' % statistics.mean(serie['notes']) if serie['notes'] else '-'


def teams(serie):
	liste = list(serie['teams'])
	if serie.get('editeur'):
		liste.insert(0, {'nom': 'Editeur', 'site': serie['editeur'], 'statut': 'licencié en France'})
	return ''.join('team: %s<br>site: %s<br>statut: %s<br>' % (html.escape(t['nom']), html.escape(t['site']), html.escape(t['statut'])) for t in liste)


RECHERCHES = {  # parameter: (prefix of the answer, the texts of a series it looks in)
	'serie': ('serie', lambda s: [s['titre']]),
	'seriesteam': ('team', lambda s: [t['nom'] for t in s['teams']]),
	'seriesstudio': ('studio', lambda s: [s['studio']]),
	'seriesediteur': ('editeur', lambda s: [s.get('editeur', '')]),
}


def base(q):
	if 'noter' in q:
		serie = SERIES.get(int(q['id']))
		if serie is None:
			return 'Serie inconnue: ' + q['id']
		serie['notes'].append(int(q['noter']))
		return 'Note %s enregistrée pour %s. Nouvelle moyenne: %s /10' % (q['noter'], serie['titre'], moyenne(serie))
	for cle, (prefixe, textes) in RECHERCHES.items():
		if cle in q:
			cherche = q[cle].lower()
			return prefixe + '<br>' + ''.join('%s| %d<br>' % (s['titre'], s['id']) for s in SERIES.values() if any(cherche in t.lower() for t in textes(s)))


def infos(q):
	if 'version' in q:
		return VERSION
	s = SERIES.get(int(q.get('id', 0)))
	if s is None:
		return None
	champs = [('Titre', s['titre']), ('Résumé', s['resume']), ('Catégorie', s['categorie']), ('Studio', s['studio']),
		('Site du studio', s['sitestudio']), ('Réalisateur', s['realisateur']), ('Chara-design', s['chara']),
		('Directeur d\'animation', s['directeur']), ('Compositeur', s['compositeur']), ('Année', s['annee']),
		('Episodes', s['episodes']), ('Site officiel', s['site']), ('Note', moyenne(s)),
		('Image', 'http://www.pelvara.example/fansub/images/%d.png' % s['id'])]
	return ''.join('%s: %s<br>' % (label, html.escape(valeur)) for label, valeur in champs)


def infos2(q):
	serie = next((s for s in SERIES.values() if s['titre'] == q.get('comments', q.get('teamfansub'))), None)
	if serie is None:
		return None
	if 'comments' in q:
		return '|'.join(html.escape(c).replace('\n', '<br>') for c in serie['commentaires'])
	return teams(serie)


PAGES = {
	('www.animeteam.example', '/fansub/base.php'): base,
	('www.pelvara.example', '/fansub/infos.php'): infos,
	('www.pelvara.example', '/fansub/infos2.php'): infos2,
}


class Requete(BaseHTTPRequestHandler):
	def do_GET(self):
		url = urlsplit(self.path)
		hote = url.hostname or self.headers.get('Host', '').split(':')[0]
		q = {k: v[0] for k, v in parse_qs(url.query).items()}
		corps, type_ = None, 'text/html; charset=utf-8'
		if (hote, url.path) in PAGES:
			texte = PAGES[hote, url.path](q)
			corps = texte.encode('utf-8') if texte is not None else None
		elif hote == 'www.pelvara.example' and url.path.startswith('/fansub/images/'):
			corps, type_ = IMAGE, 'image/png'
		elif (hote, url.path) == ('downloads.example', '/ydb/maj_ydb.exe'):
			corps, type_ = INSTALLEUR, 'application/octet-stream'
		if corps is None:
			self.send_error(404)
			return
		self.send_response(200)
		self.send_header('Content-Type', type_)
		self.send_header('Content-Length', str(len(corps)))
		self.end_headers()
		self.wfile.write(corps)


if __name__ == '__main__':
	p = argparse.ArgumentParser()
	p.add_argument('port', nargs='?', type=int, default=8642)
	p.add_argument('--version', default=DONNEES['version'], help='newest version announced to the program')
	args = p.parse_args()
	VERSION = args.version
	serveur = ThreadingHTTPServer(('127.0.0.1', args.port), Requete)
	with tempfile.TemporaryDirectory() as dossier:
		exe = os.path.join(dossier, 'maj_ydb.exe')
		subprocess.run(['mcs', '-out:' + exe, os.path.join(ICI, 'maj_ydb.cs')], check=True)
		INSTALLEUR = open(exe, 'rb').read()
	print('stub: 127.0.0.1:%d' % serveur.server_address[1], flush=True)
	serveur.serve_forever()
